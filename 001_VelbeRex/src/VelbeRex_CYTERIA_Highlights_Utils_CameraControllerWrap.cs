/*
 * Exposes a camera controller component to Lua scripts through the ToLua binding layer. Register
 * builds a Lua class table for the controller type, chained to its base type. It binds two
 * methods, a tostring metamethod, and a getter/setter pair for each exposed member. Each callback
 * reads its arguments from the calling Lua stack, with the controller instance in slot 1, forwards
 * the read, write or call to the C# object, and returns how many values it pushed back. Exceptions
 * inside a callback are caught and turned into Lua errors instead of escaping into native code.
 * Register has to run against a LuaState before Lua code can reach any of these names.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no state of its own; every member is static, and the only link between them is the name
/// table that Register writes into the LuaState.
/// </summary>
public class VelbeRex_CYTERIA_Highlights_Utils_CameraControllerWrap
{
	/// <summary>
	/// Binds every Lua-visible name for the controller. BeginClass opens the class with its C# type
	/// and the base type it chains to, and EndClass closes it. All RegFunction and RegVar calls
	/// must sit between the two, since they write into the class BeginClass opened.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VelbeRex.CYTERIA.Highlights.Utils.CameraController), typeof(TordeZo.BaseMono), null);
		// Lua calls this with colon syntax, cam:IgnorePointerOverGameObject(), so the instance
		// arrives as the first stack value.
		L.RegFunction("IgnorePointerOverGameObject", IgnorePointerOverGameObject);
		L.RegFunction("SetDirty", SetDirty);
		// Maps Lua's __tostring metamethod to ToLua's shared helper, so tostring(controller) in
		// Lua gives the object's string form rather than a bare userdata.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a Lua field name with a getter and a setter callback. Reading
		// controller.allowMove in Lua calls get_allowMove, and assigning to it calls
		// set_allowMove. Every member here gets both, so all of them are readable and writable
		// from Lua.
		L.RegVar("allowMove", get_allowMove, set_allowMove);
		L.RegVar("allowZoom", get_allowZoom, set_allowZoom);
		L.RegVar("target", get_target, set_target);
		L.RegVar("distance", get_distance, set_distance);
		L.RegVar("distanceMin", get_distanceMin, set_distanceMin);
		L.RegVar("distanceMax", get_distanceMax, set_distanceMax);
		L.RegVar("zoomSpeed", get_zoomSpeed, set_zoomSpeed);
		L.RegVar("zoomSensitivity", get_zoomSensitivity, set_zoomSensitivity);
		L.RegVar("scrollZoomSpeed", get_scrollZoomSpeed, set_scrollZoomSpeed);
		L.RegVar("followSpeed", get_followSpeed, set_followSpeed);
		L.RegVar("ignoreFollowSpeedOnRotate", get_ignoreFollowSpeedOnRotate, set_ignoreFollowSpeedOnRotate);
		L.RegVar("rotateSpeed", get_rotateSpeed, set_rotateSpeed);
		L.RegVar("timeScaleSpeed", get_timeScaleSpeed, set_timeScaleSpeed);
		L.RegVar("xSpeed", get_xSpeed, set_xSpeed);
		L.RegVar("ySpeed", get_ySpeed, set_ySpeed);
		L.RegVar("xMinLimit", get_xMinLimit, set_xMinLimit);
		L.RegVar("xMaxLimit", get_xMaxLimit, set_xMaxLimit);
		L.RegVar("yMinLimit", get_yMinLimit, set_yMinLimit);
		L.RegVar("yMaxLimit", get_yMaxLimit, set_yMaxLimit);
		// The Lua names are plain strings. Renaming the C# member only breaks the accessor bodies;
		// the name scripts use stays whatever is written here.
		L.RegVar("x", get_x, set_x);
		L.RegVar("y", get_y, set_y);
		L.RegVar("lockX", get_lockX, set_lockX);
		L.RegVar("lockXValue", get_lockXValue, set_lockXValue);
		L.RegVar("lockY", get_lockY, set_lockY);
		L.RegVar("lockYValue", get_lockYValue, set_lockYValue);
		L.RegVar("lockZ", get_lockZ, set_lockZ);
		L.RegVar("lockZValue", get_lockZValue, set_lockZValue);
		L.RegVar("zoom", get_zoom, set_zoom);
		L.RegVar("timeScale", get_timeScale, set_timeScale);
		L.EndClass();
	}

	/// <summary>
	/// Callback for controller:IgnorePointerOverGameObject(). The attribute marks the static method
	/// so it can be handed to native Lua as a function pointer under ahead-of-time compilation, and
	/// every callback in this class carries it. It returns 0 because nothing is pushed back to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IgnorePointerOverGameObject(IntPtr L)
	{
		try
		{
			// Requires exactly one stack value, the controller itself. Calling with a dot and no
			// argument gives 0 values, and passing an extra argument gives 2; both raise a Lua
			// error before the C# method runs.
			ToLua.CheckArgsCount(L, 1);
			// Unlike the property accessors below, methods fetch the instance with CheckObject,
			// which verifies the userdata really is a controller before the cast.
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Utils.CameraController>(L, 1);
			obj.IgnorePointerOverGameObject();
			return 0;
		}
		catch (Exception e)
		{
			// Any C# exception, including ones thrown by the controller's own method, becomes a
			// Lua error here, so it does not unwind through native Lua frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Callback for SetDirty, which branches on argument count because Lua may leave out the
	/// boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDirty(IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of values on the stack, and that count includes the
			// controller. cam:SetDirty() gives 1 and cam:SetDirty(false) gives 2.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Utils.CameraController>(L, 1);
				// With no boolean supplied, true is passed, so a bare cam:SetDirty() behaves
				// exactly like cam:SetDirty(true).
				obj.SetDirty(true);
				return 0;
			}
			else if (count == 2)
			{
				VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Utils.CameraController>(L, 1);
				// luaL_checkboolean requires a Lua boolean in slot 2; a value of another type
				// raises a Lua error here rather than reaching SetDirty.
				bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
				obj.SetDirty(arg0);
				return 0;
			}
			else
			{
				// Any other count reaches this branch, such as cam:SetDirty(true, 1), which gives
				// 3. luaL_throw raises a Lua error whose message names the C# method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.Highlights.Utils.CameraController.SetDirty");
			}
		}
		catch (Exception e)
		{
			// Exceptions from SetDirty itself, as well as from argument checks, come out here as
			// Lua errors.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Every get_ callback follows this pattern. Slot 1 holds the controller, the member is read,
	/// one value is pushed, and 1 is returned so Lua sees exactly one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_allowMove(IntPtr L)
	{
		// Declared before the try so the catch block can pass whatever was retrieved, possibly
		// still null, to the exception helper.
		object o = null;

		try
		{
			// ToObject only converts the userdata in slot 1, without a type check. If some other
			// object was passed, the cast on the next line is what fails, with an
			// InvalidCastException.
			o = ToLua.ToObject(L, 1);
			// When slot 1 is nil, o stays null and the cast succeeds. The member access then
			// throws a NullReferenceException, which the catch turns into a Lua error.
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			bool ret = obj.allowMove;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// Passes o along with the message, so the helper can report the nil-index text naming
			// allowMove when the instance was missing, rather than only the raw C# exception.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index allowMove on a nil value");
		}
	}

	/// <summary>
	/// Every set_ callback follows this pattern. Slot 1 is the controller and slot 2 is the value
	/// from the Lua assignment; nothing is pushed and 0 is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_allowMove(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			// The value is checked before the assignment, so a wrong-typed value raises a Lua
			// error and leaves allowMove unchanged.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.allowMove = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index allowMove on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_allowZoom(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			bool ret = obj.allowZoom;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index allowZoom on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_allowZoom(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.allowZoom = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index allowZoom on a nil value");
		}
	}

	/// <summary>
	/// Unlike the number and boolean getters, this pushes the Transform as userdata through
	/// PushObject, so Lua receives a reference to the Unity object itself rather than a copied
	/// value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_target(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			UnityEngine.Transform ret = obj.target;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index target on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_target(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			// CheckObject verifies that slot 2 holds a Transform before it is assigned, so
			// assigning a different kind of object from Lua raises an error instead of storing it.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.target = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index target on a nil value");
		}
	}

	/// <summary>
	/// lua_pushnumber widens the float to a double, which is exact, but Lua then shows the float's
	/// binary value. A distance of 0.1f reads back as about 0.10000000149.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_distance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float ret = obj.distance;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index distance on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_distance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			// luaL_checknumber accepts a number or a numeric string such as "2" and returns a
			// double, which is narrowed to float here. A Lua value of 0.1 is stored as the nearest
			// float, and values beyond the float range become infinity. This layer does no
			// clamping, so a distance outside distanceMin and distanceMax reaches the controller
			// as given.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.distance = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index distance on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_distanceMin(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float ret = obj.distanceMin;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index distanceMin on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_distanceMin(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			// distanceMin and distanceMax are assigned independently by separate Lua statements.
			// This wrapper enforces no ordering between them, so for a moment the minimum can sit
			// above the maximum.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.distanceMin = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index distanceMin on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_distanceMax(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float ret = obj.distanceMax;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index distanceMax on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_distanceMax(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.distanceMax = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index distanceMax on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_zoomSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float ret = obj.zoomSpeed;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index zoomSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_zoomSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.zoomSpeed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index zoomSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_zoomSensitivity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float ret = obj.zoomSensitivity;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index zoomSensitivity on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_zoomSensitivity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.zoomSensitivity = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index zoomSensitivity on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scrollZoomSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float ret = obj.scrollZoomSpeed;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollZoomSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scrollZoomSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.scrollZoomSpeed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollZoomSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_followSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float ret = obj.followSpeed;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index followSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_followSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.followSpeed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index followSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ignoreFollowSpeedOnRotate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			bool ret = obj.ignoreFollowSpeedOnRotate;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ignoreFollowSpeedOnRotate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ignoreFollowSpeedOnRotate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.ignoreFollowSpeedOnRotate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ignoreFollowSpeedOnRotate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rotateSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float ret = obj.rotateSpeed;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rotateSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rotateSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.rotateSpeed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rotateSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_timeScaleSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float ret = obj.timeScaleSpeed;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index timeScaleSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_timeScaleSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.timeScaleSpeed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index timeScaleSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_xSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float ret = obj.xSpeed;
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
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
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
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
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
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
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
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float ret = obj.xMinLimit;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index xMinLimit on a nil value");
		}
	}

	/// <summary>
	/// The four limit setters each store a single float. Nothing in this layer checks that a
	/// minimum stays below its maximum, or that x and y fall inside the limits.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_xMinLimit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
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
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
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
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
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
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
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
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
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
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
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
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.yMaxLimit = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index yMaxLimit on a nil value");
		}
	}

	/// <summary>
	/// Returns the stored float as it stands; the lock flags registered below are not applied by
	/// this getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_x(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float ret = obj.x;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index x on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_x(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.x = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index x on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_y(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float ret = obj.y;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index y on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_y(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.y = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index y on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lockX(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			bool ret = obj.lockX;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lockX on a nil value");
		}
	}

	/// <summary>
	/// lockX and lockXValue are separate Lua fields, so a script sets the flag and its value in two
	/// assignments. Each setter writes only its own member, and the same holds for the Y and Z
	/// pairs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lockX(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			// Needs a Lua boolean. A number such as 1 or 0 is rejected with an error rather than
			// converted, unlike Lua's own truthiness rules.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.lockX = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lockX on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lockXValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float ret = obj.lockXValue;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lockXValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lockXValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.lockXValue = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lockXValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lockY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			bool ret = obj.lockY;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lockY on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lockY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.lockY = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lockY on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lockYValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float ret = obj.lockYValue;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lockYValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lockYValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.lockYValue = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lockYValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lockZ(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			bool ret = obj.lockZ;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lockZ on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lockZ(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.lockZ = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lockZ on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lockZValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float ret = obj.lockZValue;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lockZValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lockZValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.lockZValue = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lockZValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_zoom(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float ret = obj.zoom;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index zoom on a nil value");
		}
	}

	/// <summary>
	/// Writes zoom directly. This layer does not consult allowZoom, so Lua can change zoom while
	/// allowZoom is false.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_zoom(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.zoom = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index zoom on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_timeScale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float ret = obj.timeScale;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index timeScale on a nil value");
		}
	}

	/// <summary>
	/// To expose a new member, write a get_/set_ pair like this one and add a matching RegVar line
	/// in Register. A callback that is never registered cannot be reached from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_timeScale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Utils.CameraController obj = (VelbeRex.CYTERIA.Highlights.Utils.CameraController)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			// Zero and negative values pass through unchanged; any range rule for timeScale lies
			// with the controller, not with this wrapper.
			obj.timeScale = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index timeScale on a nil value");
		}
	}
}
