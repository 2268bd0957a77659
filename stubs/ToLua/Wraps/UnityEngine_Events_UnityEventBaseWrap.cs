// Stand-in for tolua#'s generated wrap of UnityEngine.Events.UnityEventBase: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_Events_UnityEventBaseWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.Events.UnityEventBase), null);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
