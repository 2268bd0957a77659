// Stand-in for tolua#'s generated wrap of System.Collections.Generic.List<UnityEngine.GameObject>: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class System_Collections_Generic_List_UnityEngine_GameObjectWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(System.Collections.Generic.List<UnityEngine.GameObject>), null, "List_UnityEngine_GameObject");
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
