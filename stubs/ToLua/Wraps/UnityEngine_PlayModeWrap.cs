// Stand-in for tolua#'s generated wrap of UnityEngine.PlayMode: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_PlayModeWrap
{
    public static void Register(LuaState L)
    {
        L.BeginStaticLibs("PlayMode");
        L.EndStaticLibs();
    }
}
