// Stand-in for tolua#'s generated wrap of UnityEngine.Transform: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_TransformWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.Transform), typeof(UnityEngine.Component));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
