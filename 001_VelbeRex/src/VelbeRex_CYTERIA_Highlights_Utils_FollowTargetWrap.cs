/*
 * Exposes a Unity component's controls to Lua scripts so they can call its two methods and read or
 * write its eleven fields. Register binds each Lua-visible name to one static callback here, and
 * Lua then invokes that callback with the component as stack slot 1. Method callbacks check the
 * argument count and the object's type, call through, and push nothing back. Field getters push
 * one value and setters read slot 2. Every callback catches C# exceptions and turns them into Lua
 * errors, so no exception escapes into the native Lua runtime.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_Highlights_Utils_FollowTargetWrap
{
	/// <summary>
	/// Must run inside the LuaState's class-registration phase. Each name registered between
	/// BeginClass and EndClass becomes a member of the Lua-side table for FollowTarget.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Registers TordeZo.BaseMono as the base type, so Lua lookups on a FollowTarget can fall
		// back to that type's bindings.
		L.BeginClass(typeof(VelbeRex.CYTERIA.Highlights.Utils.FollowTarget), typeof(TordeZo.BaseMono), null);
		L.RegFunction("IgnorePointerOverGameObject", IgnorePointerOverGameObject);
		L.RegFunction("ResetPosition", ResetPosition);
		// Lets Lua's tostring on a FollowTarget use the C# ToString result.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter, so Lua reads call get_* and Lua assignments
		// call set_*.
		L.RegVar("cameraController", get_cameraController, set_cameraController);
		L.RegVar("xControl", get_xControl, set_xControl);
		L.RegVar("yControl", get_yControl, set_yControl);
		L.RegVar("xSpeed", get_xSpeed, set_xSpeed);
		L.RegVar("ySpeed", get_ySpeed, set_ySpeed);
		L.RegVar("xMinLimit", get_xMinLimit, set_xMinLimit);
		L.RegVar("xMaxLimit", get_xMaxLimit, set_xMaxLimit);
		L.RegVar("yMinLimit", get_yMinLimit, set_yMinLimit);
		L.RegVar("yMaxLimit", get_yMaxLimit, set_yMaxLimit);
		L.RegVar("flipX", get_flipX, set_flipX);
		L.RegVar("flipY", get_flipY, set_flipY);
		// Closes the class opened by BeginClass; registrations after this point would not belong
		// to FollowTarget.
		L.EndClass();
	}

	/// <summary>
	/// Marks the callback for native invocation, which ahead-of-time compiled platforms need for
	/// delegates passed to native Lua code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IgnorePointerOverGameObject(IntPtr L)
	{
		try
		{
			// Exactly one argument is accepted, the component itself, as supplied by Lua's colon
			// call syntax; any extra argument raises a Lua error before the call.
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.FollowTarget obj = (VelbeRex.CYTERIA.Highlights.Utils.FollowTarget)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Utils.FollowTarget>(L, 1);
			obj.IgnorePointerOverGameObject();
			// Zero tells Lua that no values were pushed as results.
			return 0;
		}
		catch (Exception e)
		{
			// Converts any C# exception, including a failed argument check, into a Lua error so it
			// never unwinds through native frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.FollowTarget obj = (VelbeRex.CYTERIA.Highlights.Utils.FollowTarget)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Utils.FollowTarget>(L, 1);
			// Same pattern as IgnorePointerOverGameObject: self only, no result.
			obj.ResetPosition();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cameraController(IntPtr L)
	{
		// Declared before the try so the catch block can pass it to toluaL_exception and pick the
		// nil-specific message.
		object o = null;

		try
		{
			// ToObject does no type check, so a wrong type fails at the cast below and a nil slot
			// gives a null that fails on the field access. Both are caught.
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.FollowTarget obj = (VelbeRex.CYTERIA.Highlights.Utils.FollowTarget)o;
			VelbeRex.CYTERIA.Highlights.Utils.CameraController ret = obj.cameraController;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// When o is nil, this message is reported in place of the raw exception, naming the
			// field the script tried to read.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cameraController on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cameraController(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.FollowTarget obj = (VelbeRex.CYTERIA.Highlights.Utils.FollowTarget)o;
			// Slot 2 must hold a CameraController, and CheckObject raises a Lua error for any
			// other type.
			VelbeRex.CYTERIA.Highlights.Utils.CameraController arg0 = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Utils.CameraController>(L, 2);
			obj.cameraController = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cameraController on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_xControl(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.FollowTarget obj = (VelbeRex.CYTERIA.Highlights.Utils.FollowTarget)o;
			VelbeRex.CYTERIA.Highlights.Utils.FollowTarget.Axis ret = obj.xControl;
			// The Axis value is pushed through whichever ToLua.Push overload matches its type.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index xControl on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_xControl(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.FollowTarget obj = (VelbeRex.CYTERIA.Highlights.Utils.FollowTarget)o;
			// The new Axis comes from slot 2 through a type-checked read, and the cast restores
			// the static type.
			VelbeRex.CYTERIA.Highlights.Utils.FollowTarget.Axis arg0 = (VelbeRex.CYTERIA.Highlights.Utils.FollowTarget.Axis)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Utils.FollowTarget.Axis>(L, 2);
			obj.xControl = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index xControl on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_yControl(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.FollowTarget obj = (VelbeRex.CYTERIA.Highlights.Utils.FollowTarget)o;
			VelbeRex.CYTERIA.Highlights.Utils.FollowTarget.Axis ret = obj.yControl;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index yControl on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_yControl(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.FollowTarget obj = (VelbeRex.CYTERIA.Highlights.Utils.FollowTarget)o;
			VelbeRex.CYTERIA.Highlights.Utils.FollowTarget.Axis arg0 = (VelbeRex.CYTERIA.Highlights.Utils.FollowTarget.Axis)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Utils.FollowTarget.Axis>(L, 2);
			obj.yControl = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index yControl on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_xSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.FollowTarget obj = (VelbeRex.CYTERIA.Highlights.Utils.FollowTarget)o;
			float ret = obj.xSpeed;
			// The float widens to a Lua number without loss.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index xSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_xSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.FollowTarget obj = (VelbeRex.CYTERIA.Highlights.Utils.FollowTarget)o;
			// luaL_checknumber yields a double and raises a Lua error for a non-number. The float
			// cast can drop precision, for example 0.1 becomes the nearest float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.xSpeed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index xSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ySpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.FollowTarget obj = (VelbeRex.CYTERIA.Highlights.Utils.FollowTarget)o;
			float ret = obj.ySpeed;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ySpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ySpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.FollowTarget obj = (VelbeRex.CYTERIA.Highlights.Utils.FollowTarget)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.ySpeed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ySpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_xMinLimit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.FollowTarget obj = (VelbeRex.CYTERIA.Highlights.Utils.FollowTarget)o;
			float ret = obj.xMinLimit;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index xMinLimit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_xMinLimit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.FollowTarget obj = (VelbeRex.CYTERIA.Highlights.Utils.FollowTarget)o;
			// The value is stored as given. No check relates it to xMaxLimit, so Lua can set a
			// minimum above the maximum.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.xMinLimit = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index xMinLimit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_xMaxLimit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.FollowTarget obj = (VelbeRex.CYTERIA.Highlights.Utils.FollowTarget)o;
			float ret = obj.xMaxLimit;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index xMaxLimit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_xMaxLimit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.FollowTarget obj = (VelbeRex.CYTERIA.Highlights.Utils.FollowTarget)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			// Same handling as xMinLimit, with no clamping or ordering against it.
			obj.xMaxLimit = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index xMaxLimit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_yMinLimit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.FollowTarget obj = (VelbeRex.CYTERIA.Highlights.Utils.FollowTarget)o;
			float ret = obj.yMinLimit;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index yMinLimit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_yMinLimit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.FollowTarget obj = (VelbeRex.CYTERIA.Highlights.Utils.FollowTarget)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.yMinLimit = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index yMinLimit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_yMaxLimit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.FollowTarget obj = (VelbeRex.CYTERIA.Highlights.Utils.FollowTarget)o;
			float ret = obj.yMaxLimit;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index yMaxLimit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_yMaxLimit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.FollowTarget obj = (VelbeRex.CYTERIA.Highlights.Utils.FollowTarget)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.yMaxLimit = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index yMaxLimit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_flipX(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.FollowTarget obj = (VelbeRex.CYTERIA.Highlights.Utils.FollowTarget)o;
			bool ret = obj.flipX;
			// Pushed as a real Lua boolean, so Lua treats false as falsy.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index flipX on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_flipX(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.FollowTarget obj = (VelbeRex.CYTERIA.Highlights.Utils.FollowTarget)o;
			// luaL_checkboolean accepts only a Lua boolean, and a number or nil raises a Lua error
			// rather than being coerced.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.flipX = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index flipX on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_flipY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.FollowTarget obj = (VelbeRex.CYTERIA.Highlights.Utils.FollowTarget)o;
			bool ret = obj.flipY;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index flipY on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_flipY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.FollowTarget obj = (VelbeRex.CYTERIA.Highlights.Utils.FollowTarget)o;
			// Same boolean-only rule as set_flipX.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.flipY = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index flipY on a nil value");
		}
	}
}
