// Stand-in for tolua#'s generated wrap of System.Collections.Generic.List<string>: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class System_Collections_Generic_List_stringWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(System.Collections.Generic.List<string>), null, "List_string");
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
