// Stand-in for tolua#'s generated wrap of UnityEngine.TextMesh: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_TextMeshWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.TextMesh), typeof(UnityEngine.Component));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
