// Stand-in for tolua#'s generated wrap of UnityEngine.EventSystems.AbstractEventData: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_EventSystems_AbstractEventDataWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.EventSystems.AbstractEventData), null);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
