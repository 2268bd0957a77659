// Stand-in for tolua#'s generated wrap of UnityEngine.EventSystems.BaseEventData: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_EventSystems_BaseEventDataWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.EventSystems.BaseEventData), typeof(UnityEngine.EventSystems.AbstractEventData));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
