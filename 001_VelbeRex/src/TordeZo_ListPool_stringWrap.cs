/*
 * Binds a pool of string lists to Lua under the name ListPool_string, with its Singleton type as
 * the Lua base. Every callback takes the pool from stack slot 1, checks the argument count,
 * forwards to the pool and returns the number of values pushed. Exceptions are reported back to
 * Lua as errors rather than thrown across the native boundary.
 */
using System;
using LuaInterface;

public class TordeZo_ListPool_stringWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TordeZo.ListPool<string>), typeof(TordeZo.Singleton<TordeZo.ListPool<string>>), "ListPool_string");
		L.RegFunction("SetCapacity", SetCapacity);
		L.RegFunction("Clear", Clear);
		L.RegFunction("Create", Create);
		L.RegFunction("Store", Store);
		L.RegFunction("New", _CreateTordeZo_ListPool_string);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCapacity(IntPtr L)
	{
		try
		{
			// Two values are needed: the pool and the capacity.
			ToLua.CheckArgsCount(L, 2);
			TordeZo.ListPool<string> obj = (TordeZo.ListPool<string>)ToLua.CheckObject<TordeZo.ListPool<string>>(L, 1);
			// Cast from the Lua double, so fractional capacities are truncated toward zero, for
			// example 10.9 becomes 10.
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
			TordeZo.ListPool<string> obj = (TordeZo.ListPool<string>)ToLua.CheckObject<TordeZo.ListPool<string>>(L, 1);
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
			TordeZo.ListPool<string> obj = (TordeZo.ListPool<string>)ToLua.CheckObject<TordeZo.ListPool<string>>(L, 1);
			System.Collections.Generic.List<string> o = obj.Create();
			// The list goes back to Lua as an object reference, which Store later accepts as its
			// second argument.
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
			TordeZo.ListPool<string> obj = (TordeZo.ListPool<string>)ToLua.CheckObject<TordeZo.ListPool<string>>(L, 1);
			// Store accepts only a List of string here; a Lua table is not converted and fails the
			// check.
			System.Collections.Generic.List<string> arg0 = (System.Collections.Generic.List<string>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<string>));
			obj.Store(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTordeZo_ListPool_string(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the zero-argument constructor is exposed; any other count raises a Lua error.
			if (count == 0)
			{
				TordeZo.ListPool<string> o = new TordeZo.ListPool<string>();
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.ListPool<string>.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
