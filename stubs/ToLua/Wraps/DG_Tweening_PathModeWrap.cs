// Stand-in for tolua#'s generated wrap of DG.Tweening.PathMode: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class DG_Tweening_PathModeWrap
{
    public static void Register(LuaState L)
    {
        L.BeginStaticLibs("PathMode");
        L.EndStaticLibs();
    }
}
