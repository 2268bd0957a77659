// Stand-in for tolua#'s generated wrap of UnityEngine.Events.UnityEvent<float>: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_Events_UnityEvent_floatWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.Events.UnityEvent<float>), typeof(UnityEngine.Events.UnityEventBase), "UnityEvent_float");
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
