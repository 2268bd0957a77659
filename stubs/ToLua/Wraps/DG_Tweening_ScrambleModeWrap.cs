// Stand-in for tolua#'s generated wrap of DG.Tweening.ScrambleMode: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class DG_Tweening_ScrambleModeWrap
{
    public static void Register(LuaState L)
    {
        L.BeginStaticLibs("ScrambleMode");
        L.EndStaticLibs();
    }
}
