// Stand-in for tolua#'s generated wrap of System.Collections.Generic.List<string>: registers the type and the members the project's Lua scripts call.
using System;
using LuaInterface;

/// <summary>
/// Lua indexes the list through get_Item with a number truncated to int and reads Count as a field,
/// and an index out of range becomes a Lua error.
/// </summary>
public class System_Collections_Generic_List_stringWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(System.Collections.Generic.List<string>), null, "List_string");
        L.RegFunction("get_Item", get_Item);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.RegVar("Count", get_Count, null);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Item(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            System.Collections.Generic.List<string> obj = (System.Collections.Generic.List<string>)ToLua.CheckObject<System.Collections.Generic.List<string>>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            string o = obj[arg0];
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Count(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            System.Collections.Generic.List<string> obj = (System.Collections.Generic.List<string>)o;
            int ret = obj.Count;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Count on a nil value");
        }
    }
}
