/*
 * Exposes the guide-item component to Lua with the shared BaseMono type as its base. It binds only
 * string conversion and four read-write fields, with no methods of its own. Each getter takes the
 * receiver from index 1 without a type check and pushes the field in its Lua form. Each setter
 * reads the new value from index 2 with a checked read before assigning it. Failures become Lua
 * errors, with an "attempt to index" message when the receiver is nil.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_UI_UIGuideItemWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VelbeRex.CYTERIA.UI.UIGuideItem), typeof(TordeZo.BaseMono), null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("key", get_key, set_key);
		L.RegVar("appendObjectNameToKey", get_appendObjectNameToKey, set_appendObjectNameToKey);
		L.RegVar("bindSubKeys", get_bindSubKeys, set_bindSubKeys);
		L.RegVar("priority", get_priority, set_priority);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_key(IntPtr L)
	{
		object o = null;

		try
		{
			// The receiver is fetched without a type check. A non-UIGuideItem fails at the cast,
			// and a nil one fails on the field read.
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.UIGuideItem obj = (VelbeRex.CYTERIA.UI.UIGuideItem)o;
			string ret = obj.key;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index key on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_key(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.UIGuideItem obj = (VelbeRex.CYTERIA.UI.UIGuideItem)o;
			// The replacement key must be a string at index 2.
			string arg0 = ToLua.CheckString(L, 2);
			obj.key = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index key on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_appendObjectNameToKey(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.UIGuideItem obj = (VelbeRex.CYTERIA.UI.UIGuideItem)o;
			bool ret = obj.appendObjectNameToKey;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index appendObjectNameToKey on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_appendObjectNameToKey(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.UIGuideItem obj = (VelbeRex.CYTERIA.UI.UIGuideItem)o;
			// Only a Lua boolean at index 2 is accepted for appendObjectNameToKey.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.appendObjectNameToKey = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index appendObjectNameToKey on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bindSubKeys(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.UIGuideItem obj = (VelbeRex.CYTERIA.UI.UIGuideItem)o;
			// bindSubKeys goes to Lua as a wrapped List of strings, as one object rather than a
			// Lua table.
			System.Collections.Generic.List<string> ret = obj.bindSubKeys;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bindSubKeys on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bindSubKeys(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.UIGuideItem obj = (VelbeRex.CYTERIA.UI.UIGuideItem)o;
			// CheckObject with an explicit List of strings type checks index 2 against that type
			// before the field is replaced.
			System.Collections.Generic.List<string> arg0 = (System.Collections.Generic.List<string>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<string>));
			obj.bindSubKeys = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bindSubKeys on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_priority(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.UIGuideItem obj = (VelbeRex.CYTERIA.UI.UIGuideItem)o;
			int ret = obj.priority;
			// priority is pushed as a Lua integer.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index priority on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_priority(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.UIGuideItem obj = (VelbeRex.CYTERIA.UI.UIGuideItem)o;
			// Priority arrives as a Lua number and is cast to int, which drops the fraction toward
			// zero, so 2.9 becomes 2 and -2.9 becomes -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.priority = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index priority on a nil value");
		}
	}
}
