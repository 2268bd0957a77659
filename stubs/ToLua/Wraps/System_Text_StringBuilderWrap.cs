// Stand-in for tolua#'s generated wrap of System.Text.StringBuilder: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class System_Text_StringBuilderWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(System.Text.StringBuilder), null);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
