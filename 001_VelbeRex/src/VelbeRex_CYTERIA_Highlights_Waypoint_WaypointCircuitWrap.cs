/*
 * Lets Lua scripts query and edit a waypoint circuit component: route and point lookups by index
 * or time, distances, gizmo drawing and its configuration fields. Register maps each Lua name to a
 * static callback, and every callback expects the circuit in stack slot 1. Two entries,
 * GetRouteEnterTime and DrawGizmos, count the arguments actually passed and supply a fixed default
 * for the optional one. The others demand an exact count. Three fields are registered with getters
 * only. Every callback catches C# exceptions and turns them into Lua errors.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_Highlights_Waypoint_WaypointCircuitWrap
{
	/// <summary>
	/// Must be called during the LuaState class-registration phase, between other classes'
	/// BeginClass and EndClass pairs.
	/// </summary>
	public static void Register(LuaState L)
	{
		// WaypointCircuit is registered with TordeZo.BaseMono as its base, so Lua lookups can fall
		// back to that type's bindings.
		L.BeginClass(typeof(VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit), typeof(TordeZo.BaseMono), null);
		L.RegFunction("GetFirstActionTime", GetFirstActionTime);
		L.RegFunction("GetLastActionTime", GetLastActionTime);
		L.RegFunction("GetWaypointItem", GetWaypointItem);
		L.RegFunction("GetPointPosition", GetPointPosition);
		L.RegFunction("GetDistance", GetDistance);
		L.RegFunction("GetRouteDistance", GetRouteDistance);
		L.RegFunction("GetRouteEnterTime", GetRouteEnterTime);
		L.RegFunction("GetRoutePointIndex", GetRoutePointIndex);
		L.RegFunction("GetRouteByIndex", GetRouteByIndex);
		L.RegFunction("FindRouteIndexByTime", FindRouteIndexByTime);
		L.RegFunction("FindPointIndexByTime", FindPointIndexByTime);
		L.RegFunction("SetDirty", SetDirty);
		L.RegFunction("SetWaypointName", SetWaypointName);
		L.RegFunction("InitWaypointItems", InitWaypointItems);
		L.RegFunction("IfDrawingGizmosSelected", IfDrawingGizmosSelected);
		L.RegFunction("DrawGizmos", DrawGizmos);
		// Maps Lua's tostring to the C# ToString result.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("closedLoop", get_closedLoop, set_closedLoop);
		L.RegVar("circuitColor", get_circuitColor, set_circuitColor);
		L.RegVar("pointList", get_pointList, set_pointList);
		L.RegVar("smoothRoute", get_smoothRoute, set_smoothRoute);
		L.RegVar("accuracy", get_accuracy, set_accuracy);
		L.RegVar("maximalPosition", get_maximalPosition, set_maximalPosition);
		L.RegVar("minimalPosition", get_minimalPosition, set_minimalPosition);
		// Passing null as the setter leaves totalDistance, waypoints and routes readable but not
		// assignable from Lua.
		L.RegVar("totalDistance", get_totalDistance, null);
		L.RegVar("waypoints", get_waypoints, null);
		L.RegVar("routes", get_routes, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFirstActionTime(IntPtr L)
	{
		try
		{
			// Two arguments, the circuit and a name string, are required; a wrong count raises a
			// Lua error before any work.
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			float o = obj.GetFirstActionTime(arg0);
			// The float result is returned to Lua as a single number.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLastActionTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// Mirrors GetFirstActionTime with the same string key argument.
			float o = obj.GetLastActionTime(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWaypointItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit>(L, 1);
			// The Lua number is truncated toward zero by the int cast, so 1.7 selects index 1 and
			// -0.5 selects index 0.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointItem o = obj.GetWaypointItem(arg0);
			// PushObject hands Lua a reference to the returned WaypointItem.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPointPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 o = obj.GetPointPosition(arg0);
			// Vector3 is a struct, so Lua receives the position's value, and later changes to the
			// circuit do not alter it.
			StackTraits<UnityEngine.Vector3>.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDistance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// Index argument truncated as in GetWaypointItem, for example 3.9 becomes 3.
			float o = obj.GetDistance(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRouteDistance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// Same index truncation applies before the route distance is looked up.
			float o = obj.GetRouteDistance(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRouteEnterTime(IntPtr L)
	{
		try
		{
			// lua_gettop counts every argument including the circuit, so count 1 means no index
			// was given.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit>(L, 1);
				// With only the circuit supplied, the index -1 is passed as the default.
				float o = obj.GetRouteEnterTime((int)(-1));
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 2)
			{
				VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit>(L, 1);
				// With two arguments the caller's number is truncated to an int, for example 2.6
				// becomes 2.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				float o = obj.GetRouteEnterTime(arg0);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				// Any other count, such as 0 or 3, raises a Lua error naming the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit.GetRouteEnterTime");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRoutePointIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit>(L, 1);
			// The time stays fractional, narrowed from double to float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetRoutePointIndex(arg0);
			// The int result is pushed as a Lua integer.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRouteByIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// Returns a reference to the WaypointRoute for the truncated index.
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointRoute o = obj.GetRouteByIndex(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindRouteIndexByTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit>(L, 1);
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			// Maps a time value to a route index, returned to Lua as an integer.
			int o = obj.FindRouteIndexByTime(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindPointIndexByTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit>(L, 1);
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			// Same time-to-index pattern as FindRouteIndexByTime but for points.
			int o = obj.FindPointIndexByTime(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDirty(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit>(L, 1);
			// Takes only the circuit and returns nothing; any effect lies inside WaypointCircuit.
			obj.SetDirty();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetWaypointName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit>(L, 1);
			// Self-only call with no Lua result.
			obj.SetWaypointName();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitWaypointItems(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit>(L, 1);
			// Self-only call with no Lua result.
			obj.InitWaypointItems();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IfDrawingGizmosSelected(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit>(L, 1);
			// The bool result is pushed as a real Lua boolean.
			bool o = obj.IfDrawingGizmosSelected();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DrawGizmos(IntPtr L)
	{
		try
		{
			// Argument count including the circuit picks the overload: 2 means one flag and 3
			// means two flags.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit>(L, 1);
				bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
				// The second flag defaults to false when Lua omits it.
				obj.DrawGizmos(arg0, false);
				return 0;
			}
			else if (count == 3)
			{
				VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit>(L, 1);
				bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
				// Both flags must be Lua booleans, and a number or nil raises a Lua error.
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				obj.DrawGizmos(arg0, arg1);
				return 0;
			}
			else
			{
				// Any other count, such as calling with only the circuit, raises a Lua error
				// naming the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit.DrawGizmos");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_closedLoop(IntPtr L)
	{
		// Kept outside the try so the catch can tell a nil receiver from other failures.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)o;
			bool ret = obj.closedLoop;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// Used when the receiver is nil, so the error names the field instead of a bare null
			// exception.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index closedLoop on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_closedLoop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)o;
			// Only a Lua boolean is accepted for closedLoop.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.closedLoop = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index closedLoop on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_circuitColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)o;
			UnityEngine.Color ret = obj.circuitColor;
			// Color is a struct, so Lua receives a value and editing it does not change the
			// circuit until it is assigned back.
			StackTraits<UnityEngine.Color>.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index circuitColor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_circuitColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)o;
			// StackTraits<Color>.Check reads slot 2 as a Color and raises a Lua error if it
			// cannot.
			UnityEngine.Color arg0 = StackTraits<UnityEngine.Color>.Check(L, 2);
			obj.circuitColor = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index circuitColor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pointList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)o;
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit.WaypointList ret = obj.pointList;
			// Lua gets a reference to the WaypointList object held by the circuit.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pointList on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_pointList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)o;
			// Slot 2 must be a WaypointList, and the object is assigned as given.
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit.WaypointList arg0 = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit.WaypointList)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit.WaypointList>(L, 2);
			obj.pointList = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pointList on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_smoothRoute(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)o;
			bool ret = obj.smoothRoute;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index smoothRoute on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_smoothRoute(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.smoothRoute = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index smoothRoute on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_accuracy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)o;
			// The int is pushed as a Lua integer.
			int ret = obj.accuracy;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index accuracy on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_accuracy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)o;
			// Fractions are truncated toward zero, so 7.9 stores 7 and -2.5 stores -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.accuracy = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index accuracy on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maximalPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)o;
			UnityEngine.Vector3 ret = obj.maximalPosition;
			// The bound is returned by value, like other Vector3 results.
			StackTraits<UnityEngine.Vector3>.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maximalPosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maximalPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)o;
			// A Vector3 from slot 2 replaces the whole bound at once, and no check compares it
			// with minimalPosition.
			UnityEngine.Vector3 arg0 = StackTraits<UnityEngine.Vector3>.Check(L, 2);
			obj.maximalPosition = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maximalPosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_minimalPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)o;
			UnityEngine.Vector3 ret = obj.minimalPosition;
			StackTraits<UnityEngine.Vector3>.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index minimalPosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_minimalPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)o;
			// Stored as given, with no comparison against maximalPosition.
			UnityEngine.Vector3 arg0 = StackTraits<UnityEngine.Vector3>.Check(L, 2);
			obj.minimalPosition = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index minimalPosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_totalDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)o;
			// Read-only from Lua, because Register gives this field no setter.
			float ret = obj.totalDistance;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index totalDistance on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_waypoints(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)o;
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointItem[] ret = obj.waypoints;
			// The Array cast selects ToLua's array push for the WaypointItem array; a null array
			// goes through the same call.
			ToLua.Push(L, (Array)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index waypoints on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_routes(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)o;
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointRoute[] ret = obj.routes;
			// Same array push for routes, which Lua can read but not reassign.
			ToLua.Push(L, (Array)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index routes on a nil value");
		}
	}
}
