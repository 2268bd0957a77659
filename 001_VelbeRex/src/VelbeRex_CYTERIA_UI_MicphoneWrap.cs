/*
 * Exposes the Micphone component to Lua with four methods and six properties. Each method wrapper
 * requires exactly one stack value, the component, and forwards to StartRecord, StopRecord,
 * PlayRecord or GetLength. The property accessors read the component from slot 1 without a type
 * check and rely on the cast and the catch to report bad input. maxRecordTime and sampleRate are
 * writable, while length, deviceCount, Volume and audioSource have no registered setter and can
 * only be read from Lua.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_UI_MicphoneWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VelbeRex.CYTERIA.UI.Micphone), typeof(TordeZo.BaseMono), null);
		L.RegFunction("GetLength", GetLength);
		L.RegFunction("StartRecord", StartRecord);
		L.RegFunction("StopRecord", StopRecord);
		L.RegFunction("PlayRecord", PlayRecord);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("maxRecordTime", get_maxRecordTime, set_maxRecordTime);
		L.RegVar("sampleRate", get_sampleRate, set_sampleRate);
		// Registering null as the setter leaves these four properties read-only from Lua.
		L.RegVar("length", get_length, null);
		L.RegVar("deviceCount", get_deviceCount, null);
		L.RegVar("Volume", get_Volume, null);
		L.RegVar("audioSource", get_audioSource, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLength(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.Micphone obj = (VelbeRex.CYTERIA.UI.Micphone)ToLua.CheckObject<VelbeRex.CYTERIA.UI.Micphone>(L, 1);
			// The float result goes back to Lua as a number. The length property is a separate
			// member with its own accessor.
			float o = obj.GetLength();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartRecord(IntPtr L)
	{
		try
		{
			// The recording calls take no arguments besides self, so passing anything extra fails
			// the count check before the component is touched.
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.Micphone obj = (VelbeRex.CYTERIA.UI.Micphone)ToLua.CheckObject<VelbeRex.CYTERIA.UI.Micphone>(L, 1);
			obj.StartRecord();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopRecord(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.Micphone obj = (VelbeRex.CYTERIA.UI.Micphone)ToLua.CheckObject<VelbeRex.CYTERIA.UI.Micphone>(L, 1);
			obj.StopRecord();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayRecord(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.Micphone obj = (VelbeRex.CYTERIA.UI.Micphone)ToLua.CheckObject<VelbeRex.CYTERIA.UI.Micphone>(L, 1);
			obj.PlayRecord();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maxRecordTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// If slot 1 holds some other type, this cast throws InvalidCastException, and the
			// catch turns that into a Lua error with the message below.
			VelbeRex.CYTERIA.UI.Micphone obj = (VelbeRex.CYTERIA.UI.Micphone)o;
			int ret = obj.maxRecordTime;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxRecordTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maxRecordTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.Micphone obj = (VelbeRex.CYTERIA.UI.Micphone)o;
			// The number in slot 2 is truncated to int, so 10.7 is stored as 10.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.maxRecordTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxRecordTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sampleRate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.Micphone obj = (VelbeRex.CYTERIA.UI.Micphone)o;
			int ret = obj.sampleRate;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sampleRate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sampleRate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.Micphone obj = (VelbeRex.CYTERIA.UI.Micphone)o;
			// This uses the same truncation as maxRecordTime: a value of 44100.5 is stored as
			// 44100.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.sampleRate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sampleRate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_length(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.Micphone obj = (VelbeRex.CYTERIA.UI.Micphone)o;
			// Float members go through lua_pushnumber, while the int members use lua_pushinteger.
			float ret = obj.length;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index length on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_deviceCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.Micphone obj = (VelbeRex.CYTERIA.UI.Micphone)o;
			// deviceCount is only read here. Its value comes from the component, not from anything
			// this binding sets.
			int ret = obj.deviceCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index deviceCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Volume(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.Micphone obj = (VelbeRex.CYTERIA.UI.Micphone)o;
			// Volume is read at the moment of access, so Lua gets that float value rather than a
			// live link to it.
			float ret = obj.Volume;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Volume on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_audioSource(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.Micphone obj = (VelbeRex.CYTERIA.UI.Micphone)o;
			UnityEngine.AudioSource ret = obj.audioSource;
			// The AudioSource is pushed with ToLua.PushSealed, the push for sealed types, rather
			// than with PushObject as used for the Image members in these bindings.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index audioSource on a nil value");
		}
	}
}
