/*
 * Exposes LanguageImage to Lua through ToLua. Register builds the class table with BaseMono as its
 * base. Each accessor reads the object from stack slot 1, touches one member and pushes the
 * result. key can be read and written, while image is read-only from Lua because no setter is
 * registered for it.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_UI_LanguageImageWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VelbeRex.CYTERIA.UI.LanguageImage), typeof(TordeZo.BaseMono), null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("key", get_key, set_key);
		L.RegVar("image", get_image, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_key(IntPtr L)
	{
		// Declared outside the try so the catch can pass whatever was read from slot 1 to
		// toluaL_exception, together with the nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.LanguageImage obj = (VelbeRex.CYTERIA.UI.LanguageImage)o;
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
			VelbeRex.CYTERIA.UI.LanguageImage obj = (VelbeRex.CYTERIA.UI.LanguageImage)o;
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
	static int get_image(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.LanguageImage obj = (VelbeRex.CYTERIA.UI.LanguageImage)o;
			UnityEngine.UI.Image ret = obj.image;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index image on a nil value");
		}
	}
}
