// Stand-in for tolua#'s generated wrap of UnityEngine.EventSystems.PointerEventData: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_EventSystems_PointerEventDataWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.EventSystems.PointerEventData), typeof(UnityEngine.EventSystems.BaseEventData));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
