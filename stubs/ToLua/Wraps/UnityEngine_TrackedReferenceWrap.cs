// Stand-in for tolua#'s generated wrap of UnityEngine.TrackedReference: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_TrackedReferenceWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.TrackedReference), null);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
