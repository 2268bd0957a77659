/*
 * Lets Lua read and write the amplitude and frequency of a MothEffect component, a BaseMono
 * subclass. Each accessor takes the component from slot 1 and converts the value with ToLua's
 * number or Vector2 helpers.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_UI_MothEffectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VelbeRex.CYTERIA.UI.MothEffect), typeof(TordeZo.BaseMono), null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("amplitude", get_amplitude, set_amplitude);
		L.RegVar("frequency", get_frequency, set_frequency);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_amplitude(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.MothEffect obj = (VelbeRex.CYTERIA.UI.MothEffect)o;
			UnityEngine.Vector2 ret = obj.amplitude;
			// Vector2 is a struct, so Lua receives a copy. Changing its x or y in Lua has no
			// effect until the whole vector is assigned back through set_amplitude.
			StackTraits<UnityEngine.Vector2>.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index amplitude on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_amplitude(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.MothEffect obj = (VelbeRex.CYTERIA.UI.MothEffect)o;
			// StackTraits<Vector2>.Check reads slot 2 as a Vector2 and raises an error if it
			// cannot.
			UnityEngine.Vector2 arg0 = StackTraits<UnityEngine.Vector2>.Check(L, 2);
			obj.amplitude = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index amplitude on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_frequency(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.MothEffect obj = (VelbeRex.CYTERIA.UI.MothEffect)o;
			float ret = obj.frequency;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index frequency on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_frequency(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.MothEffect obj = (VelbeRex.CYTERIA.UI.MothEffect)o;
			// Lua numbers are doubles, so the value is narrowed to float here.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.frequency = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index frequency on a nil value");
		}
	}
}
