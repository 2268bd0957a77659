/*
 * Exposes ScalableClock to Lua as a class with parent object. It provides a no-argument
 * constructor, GetTime and GetDeltaTime methods, and a readable and writable timeScale property.
 * Each callback takes the instance from stack slot 1 and pushes numbers back as Lua numbers.
 * Exceptions are turned into Lua errors.
 */
using System;
using LuaInterface;

public class TordeZo_ScalableClockWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TordeZo.ScalableClock), typeof(object), null);
		L.RegFunction("GetTime", GetTime);
		L.RegFunction("GetDeltaTime", GetDeltaTime);
		L.RegFunction("New", _CreateTordeZo_ScalableClock);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Both a getter and a setter are bound, so timeScale can be read and assigned from Lua.
		L.RegVar("timeScale", get_timeScale, set_timeScale);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TordeZo.ScalableClock obj = (TordeZo.ScalableClock)ToLua.CheckObject<TordeZo.ScalableClock>(L, 1);
			// GetTime yields a double, which goes to Lua with full precision, while GetDeltaTime
			// below yields a float that is widened when pushed.
			double o = obj.GetTime();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDeltaTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TordeZo.ScalableClock obj = (TordeZo.ScalableClock)ToLua.CheckObject<TordeZo.ScalableClock>(L, 1);
			float o = obj.GetDeltaTime();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTordeZo_ScalableClock(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				TordeZo.ScalableClock o = new TordeZo.ScalableClock();
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.ScalableClock.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_timeScale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.ScalableClock obj = (TordeZo.ScalableClock)o;
			float ret = obj.timeScale;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index timeScale on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_timeScale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.ScalableClock obj = (TordeZo.ScalableClock)o;
			// Lua numbers are doubles, so the cast narrows the value: 0.1 is stored as the nearest
			// float, about 0.100000001.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.timeScale = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index timeScale on a nil value");
		}
	}
}
