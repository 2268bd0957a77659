// Stand-in for tolua#'s generated wrap of DG.Tweening.RotateMode: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class DG_Tweening_RotateModeWrap
{
    public static void Register(LuaState L)
    {
        L.BeginStaticLibs("RotateMode");
        L.EndStaticLibs();
    }
}
