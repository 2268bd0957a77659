// Stand-in for tolua#'s generated wrap of UnityEngine.QueueMode: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_QueueModeWrap
{
    public static void Register(LuaState L)
    {
        L.BeginStaticLibs("QueueMode");
        L.EndStaticLibs();
    }
}
