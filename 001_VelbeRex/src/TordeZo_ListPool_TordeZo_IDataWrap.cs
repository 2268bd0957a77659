/*
 * Exposes the closed generic TordeZo.ListPool<TordeZo.IData> to Lua under the flat name
 * ListPool_TordeZo_IData. The binding offers capacity, clear, create and store calls plus a
 * constructor that takes no arguments. Create hands out a List<IData> and Store takes one back,
 * with both lists passing between Lua and C# as objects. Each instance method reads the pool from
 * stack slot 1.
 */
using System;
using LuaInterface;

public class TordeZo_ListPool_TordeZo_IDataWrap
{
	public static void Register(LuaState L)
	{
		// The third argument supplies ListPool_TordeZo_IData as the Lua-side name of this generic
		// type. The base is the Singleton over this same pool type.
		L.BeginClass(typeof(TordeZo.ListPool<TordeZo.IData>), typeof(TordeZo.Singleton<TordeZo.ListPool<TordeZo.IData>>), "ListPool_TordeZo_IData");
		L.RegFunction("SetCapacity", SetCapacity);
		L.RegFunction("Clear", Clear);
		L.RegFunction("Create", Create);
		L.RegFunction("Store", Store);
		L.RegFunction("New", _CreateTordeZo_ListPool_TordeZo_IData);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCapacity(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.ListPool<TordeZo.IData> obj = (TordeZo.ListPool<TordeZo.IData>)ToLua.CheckObject<TordeZo.ListPool<TordeZo.IData>>(L, 1);
			// The cast truncates the Lua number toward zero, so 16.5 becomes a capacity of 16.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetCapacity(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TordeZo.ListPool<TordeZo.IData> obj = (TordeZo.ListPool<TordeZo.IData>)ToLua.CheckObject<TordeZo.ListPool<TordeZo.IData>>(L, 1);
			obj.Clear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Create(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TordeZo.ListPool<TordeZo.IData> obj = (TordeZo.ListPool<TordeZo.IData>)ToLua.CheckObject<TordeZo.ListPool<TordeZo.IData>>(L, 1);
			// Create takes only the pool itself and pushes the returned List<IData> as its single
			// result.
			System.Collections.Generic.List<TordeZo.IData> o = obj.Create();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Store(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.ListPool<TordeZo.IData> obj = (TordeZo.ListPool<TordeZo.IData>)ToLua.CheckObject<TordeZo.ListPool<TordeZo.IData>>(L, 1);
			// The argument at slot 2 is checked against List<IData>, so a list returned by Create
			// fits.
			System.Collections.Generic.List<TordeZo.IData> arg0 = (System.Collections.Generic.List<TordeZo.IData>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<TordeZo.IData>));
			obj.Store(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTordeZo_ListPool_TordeZo_IData(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Any argument makes New fail, so it must be called with dot syntax as New().
			if (count == 0)
			{
				TordeZo.ListPool<TordeZo.IData> o = new TordeZo.ListPool<TordeZo.IData>();
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.ListPool<TordeZo.IData>.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
