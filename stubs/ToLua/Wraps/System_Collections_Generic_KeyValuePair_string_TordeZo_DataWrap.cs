// Stand-in for tolua#'s generated wrap of System.Collections.Generic.KeyValuePair<string, TordeZo.Data>: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class System_Collections_Generic_KeyValuePair_string_TordeZo_DataWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(System.Collections.Generic.KeyValuePair<string, TordeZo.Data>), null, "KeyValuePair_string_TordeZo_Data");
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
