/*
 * Exposes an image label component to Lua through tolua, with TordeZo.BaseMono as its base. Lua
 * can read and write two string fields, spritePath and text, through paired accessors. Each
 * accessor reads the receiver from slot 1 without a type check. The catch block turns any .NET
 * exception, including one from a nil receiver, into a Lua error that names the field.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_ImageLabelWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VelbeRex.CYTERIA.ImageLabel), typeof(TordeZo.BaseMono), null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("spritePath", get_spritePath, set_spritePath);
		L.RegVar("text", get_text, set_text);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_spritePath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.ImageLabel obj = (VelbeRex.CYTERIA.ImageLabel)o;
			string ret = obj.spritePath;
			// The .NET string is pushed as a Lua string. Getter and setter share the same message,
			// so both report a nil receiver the same way.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index spritePath on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_spritePath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.ImageLabel obj = (VelbeRex.CYTERIA.ImageLabel)o;
			// The value in slot 2 is read with CheckString before it is assigned. The receiver is
			// cast without a check, so a wrong type in slot 1 fails at the cast and is reported by
			// the catch block.
			string arg0 = ToLua.CheckString(L, 2);
			obj.spritePath = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index spritePath on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_text(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.ImageLabel obj = (VelbeRex.CYTERIA.ImageLabel)o;
			string ret = obj.text;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index text on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_text(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.ImageLabel obj = (VelbeRex.CYTERIA.ImageLabel)o;
			string arg0 = ToLua.CheckString(L, 2);
			// text is assigned straight to the field, with the same checks as spritePath.
			obj.text = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index text on a nil value");
		}
	}
}
