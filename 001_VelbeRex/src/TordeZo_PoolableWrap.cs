/*
 * Exposes the poolable object to Lua with a plain object as its Lua base. Lua can construct one
 * with no arguments, call Reset, and read or write the IsCreatedFromPool flag through the getter
 * and setter below. Errors from any of these come back to Lua as errors.
 */
using System;
using LuaInterface;

public class TordeZo_PoolableWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TordeZo.Poolable), typeof(object), null);
		L.RegFunction("Reset", Reset);
		L.RegFunction("New", _CreateTordeZo_Poolable);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("IsCreatedFromPool", get_IsCreatedFromPool, set_IsCreatedFromPool);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TordeZo.Poolable obj = (TordeZo.Poolable)ToLua.CheckObject<TordeZo.Poolable>(L, 1);
			obj.Reset();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTordeZo_Poolable(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the zero-argument constructor is bound; any argument raises a Lua error.
			if (count == 0)
			{
				TordeZo.Poolable o = new TordeZo.Poolable();
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.Poolable.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsCreatedFromPool(IntPtr L)
	{
		object o = null;

		try
		{
			// The receiver is fetched without a type check, so a wrong value fails at the cast and
			// is reported through the catch.
			o = ToLua.ToObject(L, 1);
			TordeZo.Poolable obj = (TordeZo.Poolable)o;
			bool ret = obj.IsCreatedFromPool;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsCreatedFromPool on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsCreatedFromPool(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.Poolable obj = (TordeZo.Poolable)o;
			// The value must be a Lua boolean; a number or nil fails the check instead of being
			// coerced.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsCreatedFromPool = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsCreatedFromPool on a nil value");
		}
	}
}
