// Stand-in for tolua#'s generated wrap of DG.Tweening.DOTween: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class DG_Tweening_DOTweenWrap
{
    public static void Register(LuaState L)
    {
        L.BeginStaticLibs("DOTween");
        L.EndStaticLibs();
    }
}
