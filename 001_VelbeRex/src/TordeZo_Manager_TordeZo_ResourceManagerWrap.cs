/*
 * Exposes the manager type built over the resource manager to Lua, following the same pattern: a
 * class whose parent is the matching singleton type, with a zero-argument constructor, tostring
 * and a read-only facade property. Each callback takes its input from the Lua stack and pushes one
 * value.
 */
using System;
using LuaInterface;

public class TordeZo_Manager_TordeZo_ResourceManagerWrap
{
	public static void Register(LuaState L)
	{
        L.BeginClass(typeof(TordeZo.Manager<TordeZo.ResourceManager>), typeof(TordeZo.Singleton<TordeZo.ResourceManager>), "Manager_TordeZo_ResourceManager");
        L.RegFunction("New", new LuaCSFunction(_CreateTordeZo_Manager_TordeZo_ResourceManager));
        
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.RegVar("facade", get_facade, null);
		L.EndClass();
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateTordeZo_Manager_TordeZo_ResourceManager(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// A call like New() succeeds; New(x) reaches luaL_throw instead.
			if (count == 0)
			{
				TordeZo.Manager<TordeZo.ResourceManager> obj = new TordeZo.Manager<TordeZo.ResourceManager>();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.Manager<TordeZo.ResourceManager>.New");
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
		// Kept outside try so the catch can report which receiver failed.
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			// A receiver of another type makes this cast throw, which the catch turns into a Lua
			// error.
			TordeZo.Manager<TordeZo.ResourceManager> obj = (TordeZo.Manager<TordeZo.ResourceManager>)o;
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
