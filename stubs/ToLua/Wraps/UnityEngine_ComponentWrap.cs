// Stand-in for tolua#'s generated wrap of UnityEngine.Component: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_ComponentWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.Component), typeof(UnityEngine.Object));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
