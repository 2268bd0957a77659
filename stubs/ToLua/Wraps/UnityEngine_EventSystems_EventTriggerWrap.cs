// Stand-in for tolua#'s generated wrap of UnityEngine.EventSystems.EventTrigger: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_EventSystems_EventTriggerWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.EventSystems.EventTrigger), typeof(UnityEngine.MonoBehaviour));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
