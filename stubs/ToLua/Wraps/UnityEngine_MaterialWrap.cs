// Stand-in for tolua#'s generated wrap of UnityEngine.Material: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_MaterialWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.Material), typeof(UnityEngine.Object));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
