// Stand-in for tolua#'s generated wrap of UnityEngine.Events.UnityEvent<int>: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_Events_UnityEvent_intWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.Events.UnityEvent<int>), typeof(UnityEngine.Events.UnityEventBase), "UnityEvent_int");
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
