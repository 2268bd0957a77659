// Stand-in for tolua#'s generated wrap of UnityEngine.Time: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_TimeWrap
{
    public static void Register(LuaState L)
    {
        L.BeginStaticLibs("Time");
        L.EndStaticLibs();
    }
}
