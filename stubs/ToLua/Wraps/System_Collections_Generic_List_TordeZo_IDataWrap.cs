// Stand-in for tolua#'s generated wrap of System.Collections.Generic.List<TordeZo.IData>: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class System_Collections_Generic_List_TordeZo_IDataWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(System.Collections.Generic.List<TordeZo.IData>), null, "List_TordeZo_IData");
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
