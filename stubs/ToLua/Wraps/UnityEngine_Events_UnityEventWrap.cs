// Stand-in for tolua#'s generated wrap of UnityEngine.Events.UnityEvent: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_Events_UnityEventWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.Events.UnityEvent), typeof(UnityEngine.Events.UnityEventBase));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
