/*
 * Exposes a waypoint tracker component to Lua scripts through tolua. Register declares the class
 * with TordeZo.BaseMono as its base, then binds its methods and fields to static callbacks. Each
 * callback reads its arguments from the Lua stack, calls the matching member and pushes any result
 * back. Method wrappers check the exact argument count and the receiver's type before calling.
 * Field accessors cast the receiver without a type check and depend on the catch block when it is
 * nil. Every callback returns the number of values it left for Lua, and any .NET exception is
 * turned into a Lua error.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_Highlights_Waypoint_WaypointTrackerWrap
{
	public static void Register(LuaState L)
	{
		// Naming TordeZo.BaseMono as the base type lets Lua find members that are not registered
		// here in the base class's bindings.
		L.BeginClass(typeof(VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker), typeof(TordeZo.BaseMono), null);
		L.RegFunction("GetCircuit", GetCircuit);
		L.RegFunction("SetCircuit", SetCircuit);
		L.RegFunction("Init", Init);
		L.RegFunction("SetStartTime", SetStartTime);
		L.RegFunction("SetNowTime", SetNowTime);
		L.RegFunction("Stop", Stop);
		L.RegFunction("Execute", Execute);
		L.RegFunction("GetCurrentRoute", GetCurrentRoute);
		L.RegFunction("GetNextRoute", GetNextRoute);
		// __tostring sends Lua's tostring(obj) to the object's .NET ToString through the shared
		// tolua helper.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// A field with both a getter and a setter can be written from Lua. Passing null as the
		// setter, as nowTime and isPlaying do, makes the field read-only from Lua.
		L.RegVar("aiTarget", get_aiTarget, set_aiTarget);
		L.RegVar("nowTime", get_nowTime, null);
		L.RegVar("clock", get_clock, set_clock);
		L.RegVar("isPlaying", get_isPlaying, null);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the static method as a callback entered from native Lua code.
	/// Ahead-of-time compiled platforms need this mark to generate the reverse-call stub.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCircuit(IntPtr L)
	{
		try
		{
			// Slot 1 holds the tracker itself, from a colon call in Lua, so a count of 1 means no
			// further arguments. Any other count raises a Lua error before the object is touched.
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker>(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit o = obj.GetCircuit();
			// PushObject wraps the circuit as Lua userdata, and a null result reaches Lua as nil.
			// Returning 1 tells Lua that one result is on the stack.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			// Converting the exception here keeps managed exceptions from unwinding through native
			// Lua frames. The int returned is what the Lua runtime receives once the error is
			// raised.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCircuit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker>(L, 1);
			// The circuit in slot 2 is type-checked just like the receiver, so a value of the
			// wrong type fails before SetCircuit runs.
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit arg0 = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Waypoint.WaypointCircuit>(L, 2);
			obj.SetCircuit(arg0);
			// Returning 0 means the Lua call yields no values.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker>(L, 1);
			obj.Init();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetStartTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker>(L, 1);
			// luaL_checknumber requires a number, or a string Lua can convert to one, in slot 2.
			// The double is forwarded unchanged, so a time such as 12.75 keeps its fraction.
			double arg0 = LuaDLL.luaL_checknumber(L, 2);
			obj.SetStartTime(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetNowTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker>(L, 1);
			// The time is passed on as a double with no narrowing, exactly as in SetStartTime.
			double arg0 = LuaDLL.luaL_checknumber(L, 2);
			obj.SetNowTime(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Stop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker>(L, 1);
			obj.Stop();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Execute(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker>(L, 1);
			// Execute takes no arguments beyond the receiver and returns nothing to Lua.
			obj.Execute();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentRoute(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker>(L, 1);
			// A null route is pushed as nil, so Lua callers should test the result before indexing
			// it.
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointRoute o = obj.GetCurrentRoute();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNextRoute(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker>(L, 1);
			// GetNextRoute is bound the same way as GetCurrentRoute and differs only in the
			// tracker method it calls.
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointRoute o = obj.GetNextRoute();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_aiTarget(IntPtr L)
	{
		// o is declared before the try so the catch block can hand whatever was read from slot 1
		// to the error helper, along with a message naming the field.
		object o = null;

		try
		{
			// ToObject does not check the type, unlike CheckObject in the method wrappers. A nil
			// receiver gives null, so the field read throws. A receiver of another type makes the
			// cast throw.
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker)o;
			VelbeRex.CYTERIA.Highlights.Core.Ai.AiTarget ret = obj.aiTarget;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index aiTarget on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_aiTarget(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker)o;
			// Only the new value in slot 2 is type-checked; the receiver is cast directly, as in
			// the getter.
			VelbeRex.CYTERIA.Highlights.Core.Ai.AiTarget arg0 = (VelbeRex.CYTERIA.Highlights.Core.Ai.AiTarget)ToLua.CheckObject<VelbeRex.CYTERIA.Highlights.Core.Ai.AiTarget>(L, 2);
			obj.aiTarget = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index aiTarget on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nowTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker)o;
			double ret = obj.nowTime;
			// nowTime is a double and is pushed as a Lua number with no conversion. It is
			// registered without a setter, so it is read-only from Lua.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nowTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_clock(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker)o;
			// clock is declared as the TordeZo.IClock interface, so it is pushed with PushObject,
			// whose wrapper depends on the instance's run-time class.
			TordeZo.IClock ret = obj.clock;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index clock on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_clock(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker)o;
			// CheckObject<TordeZo.IClock> accepts any wrapped object whose type implements the
			// interface.
			TordeZo.IClock arg0 = (TordeZo.IClock)ToLua.CheckObject<TordeZo.IClock>(L, 2);
			obj.clock = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index clock on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isPlaying(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker obj = (VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker)o;
			bool ret = obj.isPlaying;
			// isPlaying is pushed as a Lua boolean and, having no setter, is read-only from Lua.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isPlaying on a nil value");
		}
	}
}
