// Stand-in for tolua#'s generated wrap of UnityEngine.Screen: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_ScreenWrap
{
    public static void Register(LuaState L)
    {
        L.BeginStaticLibs("Screen");
        L.EndStaticLibs();
    }
}
