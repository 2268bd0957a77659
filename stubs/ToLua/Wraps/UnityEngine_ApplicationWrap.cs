// Stand-in for tolua#'s generated wrap of UnityEngine.Application: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_ApplicationWrap
{
    public static void Register(LuaState L)
    {
        L.BeginStaticLibs("Application");
        L.EndStaticLibs();
    }
}
