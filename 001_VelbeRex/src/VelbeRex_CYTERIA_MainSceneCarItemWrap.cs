/*
 * Exposes a main-scene car item component to Lua through tolua, with TordeZo.BaseMono as its base.
 * Lua can start and stop it with Play and Stop. Lua can also read and write five tuning fields: a
 * string prefix, minimum and maximum integer suffixes, and minimum and maximum float delays. Play
 * picks its form by argument count and passes 0 when Lua omits the float. The numeric setters
 * receive Lua numbers as doubles and narrow them to the field's type before assigning.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_MainSceneCarItemWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VelbeRex.CYTERIA.MainSceneCarItem), typeof(TordeZo.BaseMono), null);
		L.RegFunction("Play", Play);
		L.RegFunction("Stop", Stop);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("triggerPrefix", get_triggerPrefix, set_triggerPrefix);
		L.RegVar("triggerSuffixMin", get_triggerSuffixMin, set_triggerSuffixMin);
		L.RegVar("triggerSuffixMax", get_triggerSuffixMax, set_triggerSuffixMax);
		L.RegVar("delayMin", get_delayMin, set_delayMin);
		L.RegVar("delayMax", get_delayMax, set_delayMax);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Play(IntPtr L)
	{
		try
		{
			// count includes the receiver, so 1 means Play was called with no argument.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				VelbeRex.CYTERIA.MainSceneCarItem obj = (VelbeRex.CYTERIA.MainSceneCarItem)ToLua.CheckObject<VelbeRex.CYTERIA.MainSceneCarItem>(L, 1);
				// obj:Play() behaves as obj:Play(0), with the literal 0 cast to float.
				obj.Play((float)(0));
				return 0;
			}
			else if (count == 2)
			{
				VelbeRex.CYTERIA.MainSceneCarItem obj = (VelbeRex.CYTERIA.MainSceneCarItem)ToLua.CheckObject<VelbeRex.CYTERIA.MainSceneCarItem>(L, 1);
				// The double is narrowed to float. A value such as 1.5 is unchanged, but digits
				// beyond float precision (about seven significant digits) are lost.
				float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
				obj.Play(arg0);
				return 0;
			}
			else
			{
				// No values at all, or more than two, match neither form and raise a Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.MainSceneCarItem.Play");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Stop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.MainSceneCarItem obj = (VelbeRex.CYTERIA.MainSceneCarItem)ToLua.CheckObject<VelbeRex.CYTERIA.MainSceneCarItem>(L, 1);
			obj.Stop();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_triggerPrefix(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.MainSceneCarItem obj = (VelbeRex.CYTERIA.MainSceneCarItem)o;
			string ret = obj.triggerPrefix;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index triggerPrefix on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_triggerPrefix(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.MainSceneCarItem obj = (VelbeRex.CYTERIA.MainSceneCarItem)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.triggerPrefix = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index triggerPrefix on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_triggerSuffixMin(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.MainSceneCarItem obj = (VelbeRex.CYTERIA.MainSceneCarItem)o;
			int ret = obj.triggerSuffixMin;
			// The int is pushed with lua_pushinteger rather than as a floating-point number.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index triggerSuffixMin on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_triggerSuffixMin(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.MainSceneCarItem obj = (VelbeRex.CYTERIA.MainSceneCarItem)o;
			// Casting the double to int truncates toward zero, so 3.9 becomes 3 and -3.9 becomes
			// -3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.triggerSuffixMin = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index triggerSuffixMin on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_triggerSuffixMax(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.MainSceneCarItem obj = (VelbeRex.CYTERIA.MainSceneCarItem)o;
			int ret = obj.triggerSuffixMax;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index triggerSuffixMax on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_triggerSuffixMax(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.MainSceneCarItem obj = (VelbeRex.CYTERIA.MainSceneCarItem)o;
			// The same truncation applies here: 7.99 from Lua is stored as 7.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.triggerSuffixMax = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index triggerSuffixMax on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_delayMin(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.MainSceneCarItem obj = (VelbeRex.CYTERIA.MainSceneCarItem)o;
			float ret = obj.delayMin;
			// The float is widened to a double for Lua, so a stored 0.1f reads back as about
			// 0.10000000149 rather than exactly 0.1.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index delayMin on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_delayMin(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.MainSceneCarItem obj = (VelbeRex.CYTERIA.MainSceneCarItem)o;
			// The Lua number is narrowed to float before it is stored, so reading it back may not
			// equal the double that Lua wrote.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.delayMin = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index delayMin on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_delayMax(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.MainSceneCarItem obj = (VelbeRex.CYTERIA.MainSceneCarItem)o;
			float ret = obj.delayMax;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index delayMax on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_delayMax(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.MainSceneCarItem obj = (VelbeRex.CYTERIA.MainSceneCarItem)o;
			// delayMax is narrowed the same way as delayMin.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.delayMax = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index delayMax on a nil value");
		}
	}
}
