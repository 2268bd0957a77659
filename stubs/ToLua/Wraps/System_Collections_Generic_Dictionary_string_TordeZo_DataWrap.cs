// Stand-in for tolua#'s generated wrap of System.Collections.Generic.Dictionary<string, TordeZo.Data>: registers the type and the members the project's Lua scripts call.
using System;
using LuaInterface;

/// <summary>
/// Lua reads a value through get_Item with the dictionary and a string key, and a key that is
/// absent becomes a Lua error.
/// </summary>
public class System_Collections_Generic_Dictionary_string_TordeZo_DataWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(System.Collections.Generic.Dictionary<string, TordeZo.Data>), null, "Dictionary_string_TordeZo_Data");
        L.RegFunction("get_Item", get_Item);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Item(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            System.Collections.Generic.Dictionary<string, TordeZo.Data> obj = (System.Collections.Generic.Dictionary<string, TordeZo.Data>)ToLua.CheckObject<System.Collections.Generic.Dictionary<string, TordeZo.Data>>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            TordeZo.Data o = obj[arg0];
            ToLua.PushObject(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
