// Stand-in for tolua#'s generated wrap of DG.Tweening.PathType: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class DG_Tweening_PathTypeWrap
{
    public static void Register(LuaState L)
    {
        L.BeginStaticLibs("PathType");
        L.EndStaticLibs();
    }
}
