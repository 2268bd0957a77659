/*
 * Binds the instance fields of VelbeRex.CYTERIA.Highlights.UIFollow to Lua. Each getter or setter
 * takes the component from stack slot 1 and casts it. A getter then pushes the field and returns
 * 1; a setter reads the new value from slot 2, stores it and returns 0. toluaL_exception turns any
 * failure into a Lua error, passing along the object as fetched and a message that names the
 * field.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_Highlights_UIFollowWrap
{
	public static void Register(LuaState L)
	{
		// With TordeZo.BaseMono as the base type, Lua falls back to the members registered for
		// that class. No New is registered, so Lua works only with existing UIFollow components.
		L.BeginClass(typeof(VelbeRex.CYTERIA.Highlights.UIFollow), typeof(TordeZo.BaseMono), null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("mainCamera", get_mainCamera, set_mainCamera);
		L.RegVar("rectTransform", get_rectTransform, set_rectTransform);
		L.RegVar("offsetX", get_offsetX, set_offsetX);
		L.RegVar("offsetY", get_offsetY, set_offsetY);
		L.RegVar("showRangeX", get_showRangeX, set_showRangeX);
		L.RegVar("showRangeY", get_showRangeY, set_showRangeY);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mainCamera(IntPtr L)
	{
		// o is declared outside try so the catch block can still pass it on. If slot 1 held nil,
		// toluaL_exception receives null together with the nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// A null o casts to a null obj, and the field access then throws into the catch. An
			// object of another type throws InvalidCastException at the cast instead.
			VelbeRex.CYTERIA.Highlights.UIFollow obj = (VelbeRex.CYTERIA.Highlights.UIFollow)o;
			UnityEngine.Camera ret = obj.mainCamera;
			// Camera and RectTransform are sealed types, so PushSealed can push the value under
			// its declared type without a runtime type lookup.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mainCamera on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mainCamera(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.UIFollow obj = (VelbeRex.CYTERIA.Highlights.UIFollow)o;
			// CheckObject raises a Lua error when slot 2 holds a value of another type, before
			// mainCamera is assigned.
			UnityEngine.Camera arg0 = (UnityEngine.Camera)ToLua.CheckObject<UnityEngine.Camera>(L, 2);
			obj.mainCamera = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mainCamera on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rectTransform(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.UIFollow obj = (VelbeRex.CYTERIA.Highlights.UIFollow)o;
			UnityEngine.RectTransform ret = obj.rectTransform;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rectTransform on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rectTransform(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.UIFollow obj = (VelbeRex.CYTERIA.Highlights.UIFollow)o;
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)ToLua.CheckObject<UnityEngine.RectTransform>(L, 2);
			obj.rectTransform = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rectTransform on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_offsetX(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.UIFollow obj = (VelbeRex.CYTERIA.Highlights.UIFollow)o;
			float ret = obj.offsetX;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index offsetX on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_offsetX(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.UIFollow obj = (VelbeRex.CYTERIA.Highlights.UIFollow)o;
			// luaL_checknumber returns a double that is narrowed to float, so a Lua 0.1 is stored
			// as 0.1f and reads back as about 0.100000001.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.offsetX = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index offsetX on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_offsetY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.UIFollow obj = (VelbeRex.CYTERIA.Highlights.UIFollow)o;
			float ret = obj.offsetY;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index offsetY on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_offsetY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.UIFollow obj = (VelbeRex.CYTERIA.Highlights.UIFollow)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.offsetY = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index offsetY on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_showRangeX(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.UIFollow obj = (VelbeRex.CYTERIA.Highlights.UIFollow)o;
			float ret = obj.showRangeX;
			// lua_pushnumber widens the stored float to a double, so Lua sees showRangeX exactly
			// as stored, rounding included.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showRangeX on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_showRangeX(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.UIFollow obj = (VelbeRex.CYTERIA.Highlights.UIFollow)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.showRangeX = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showRangeX on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_showRangeY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.UIFollow obj = (VelbeRex.CYTERIA.Highlights.UIFollow)o;
			float ret = obj.showRangeY;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showRangeY on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_showRangeY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.UIFollow obj = (VelbeRex.CYTERIA.Highlights.UIFollow)o;
			// luaL_checknumber also accepts a numeric string, so assigning "12.5" stores 12.5. Any
			// other value raises a Lua error before showRangeY changes.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.showRangeY = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showRangeY on a nil value");
		}
	}
}
