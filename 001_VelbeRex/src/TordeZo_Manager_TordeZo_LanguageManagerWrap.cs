/*
 * Exposes the manager type built over the language manager to Lua. Register opens a Lua class
 * whose parent is the matching singleton type, binds a zero-argument constructor, a tostring
 * metamethod and a getter-only facade property, then closes it. Each callback reads the Lua stack
 * and pushes one result.
 */
using System;
using LuaInterface;

public class TordeZo_Manager_TordeZo_LanguageManagerWrap
{
	public static void Register(LuaState L)
	{
        L.BeginClass(typeof(TordeZo.Manager<TordeZo.LanguageManager>), typeof(TordeZo.Singleton<TordeZo.LanguageManager>), "Manager_TordeZo_LanguageManager");
        L.RegFunction("New", new LuaCSFunction(_CreateTordeZo_Manager_TordeZo_LanguageManager));
        
        L.RegFunction("__tostring", ToLua.op_ToString);
        // With no setter passed, facade can be read but not assigned from Lua.
        L.RegVar("facade", get_facade, null);
		L.EndClass();
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateTordeZo_Manager_TordeZo_LanguageManager(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Any argument passed to New is rejected with a Lua error.
			if (count == 0)
			{
				TordeZo.Manager<TordeZo.LanguageManager> obj = new TordeZo.Manager<TordeZo.LanguageManager>();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.Manager<TordeZo.LanguageManager>.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_facade(IntPtr L)
	{
		// Declared before try so the catch can hand the receiver to the error report.
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.Manager<TordeZo.LanguageManager> obj = (TordeZo.Manager<TordeZo.LanguageManager>)o;
			TordeZo.IFacade ret = obj.facade;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index facade on a nil value");
		}
	}
}
