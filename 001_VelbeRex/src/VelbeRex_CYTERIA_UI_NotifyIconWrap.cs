/*
 * Binds NotifyIcon to Lua. It exposes a static Show that takes a target GameObject, a string and a
 * flag, two read-only static strings, and the instance field txtNumber. The instance accessors
 * keep the object outside the try so the catch can report a nil self with a message naming the
 * field.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_UI_NotifyIconWrap
{
	public static void Register(LuaState L)
	{
		// There are no setters for IconName or PrefabPath, so Lua can only read them. txtNumber is
		// the one field Lua may assign.
		L.BeginClass(typeof(VelbeRex.CYTERIA.UI.NotifyIcon), typeof(TordeZo.BaseMono), null);
		L.RegFunction("Show", Show);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("IconName", get_IconName, null);
		L.RegVar("PrefabPath", get_PrefabPath, null);
		L.RegVar("txtNumber", get_txtNumber, set_txtNumber);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Show(IntPtr L)
	{
		try
		{
			// Show is static, so the GameObject is the first argument at index 1 rather than an
			// icon instance.
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			bool arg2 = LuaDLL.luaL_checkboolean(L, 3);
			VelbeRex.CYTERIA.UI.NotifyIcon.Show(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IconName(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.UI.NotifyIcon.IconName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PrefabPath(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.UI.NotifyIcon.PrefabPath);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_txtNumber(IntPtr L)
	{
		// Declared before the try so the catch can pass the object, with the txtNumber-specific
		// nil message, to toluaL_exception. If ToObject yields null, reading the field throws and
		// ends up there.
		object o = null;

		try
		{
			// ToObject does no type check of its own. A value that is not a NotifyIcon fails at
			// the cast and is reported through the same catch.
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.NotifyIcon obj = (VelbeRex.CYTERIA.UI.NotifyIcon)o;
			UnityEngine.UI.Text ret = obj.txtNumber;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index txtNumber on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_txtNumber(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.NotifyIcon obj = (VelbeRex.CYTERIA.UI.NotifyIcon)o;
			// The Text component comes from index 2, type-checked, and replaces the field on the
			// instance at index 1.
			UnityEngine.UI.Text arg0 = (UnityEngine.UI.Text)ToLua.CheckObject<UnityEngine.UI.Text>(L, 2);
			obj.txtNumber = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index txtNumber on a nil value");
		}
	}
}
