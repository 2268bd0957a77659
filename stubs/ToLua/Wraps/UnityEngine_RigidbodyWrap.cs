// Stand-in for tolua#'s generated wrap of UnityEngine.Rigidbody: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_RigidbodyWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.Rigidbody), typeof(UnityEngine.Component));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
