// Stand-in for tolua#'s generated wrap of UnityEngine.PlayerPrefs: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_PlayerPrefsWrap
{
    public static void Register(LuaState L)
    {
        L.BeginStaticLibs("PlayerPrefs");
        L.EndStaticLibs();
    }
}
