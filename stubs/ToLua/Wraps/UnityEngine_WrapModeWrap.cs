// Stand-in for tolua#'s generated wrap of UnityEngine.WrapMode: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_WrapModeWrap
{
    public static void Register(LuaState L)
    {
        L.BeginStaticLibs("WrapMode");
        L.EndStaticLibs();
    }
}
