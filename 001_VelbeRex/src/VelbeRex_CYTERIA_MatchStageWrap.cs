/*
 * Exposes a match stage object to Lua through tolua, with TordeZo.Singleton<MatchStage> as its
 * base and a New constructor bound as well. Lua can drive its lifecycle methods, play and stop
 * events carried as TordeZo.Data, and set up a match from a game object, a data object, two lists
 * of IData and a completion callback. It can also fetch a match-process entry by integer index.
 * matchClock can be read and written, while gameObject, cameraController and mainTracker are
 * read-only. mainTracker returns the waypoint tracker type whose members are bound in the tracker
 * wrapper, so those members apply to the returned object.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_MatchStageWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VelbeRex.CYTERIA.MatchStage), typeof(TordeZo.Singleton<VelbeRex.CYTERIA.MatchStage>), null);
		L.RegFunction("Initialize", Initialize);
		L.RegFunction("Clear", Clear);
		L.RegFunction("Enable", Enable);
		L.RegFunction("Disable", Disable);
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("StopAllEvents", StopAllEvents);
		L.RegFunction("PlayEvent", PlayEvent);
		L.RegFunction("InitMatchData", InitMatchData);
		L.RegFunction("GetMatchProcess", GetMatchProcess);
		// New is bound to the constructor wrapper, so Lua calls MatchStage.New() with no receiver.
		L.RegFunction("New", _CreateVelbeRex_CYTERIA_MatchStage);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("matchClock", get_matchClock, set_matchClock);
		L.RegVar("gameObject", get_gameObject, null);
		L.RegVar("cameraController", get_cameraController, null);
		L.RegVar("mainTracker", get_mainTracker, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Initialize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.MatchStage obj = (VelbeRex.CYTERIA.MatchStage)ToLua.CheckObject<VelbeRex.CYTERIA.MatchStage>(L, 1);
			obj.Initialize();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.MatchStage obj = (VelbeRex.CYTERIA.MatchStage)ToLua.CheckObject<VelbeRex.CYTERIA.MatchStage>(L, 1);
			obj.Clear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Enable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.MatchStage obj = (VelbeRex.CYTERIA.MatchStage)ToLua.CheckObject<VelbeRex.CYTERIA.MatchStage>(L, 1);
			obj.Enable();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Disable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.MatchStage obj = (VelbeRex.CYTERIA.MatchStage)ToLua.CheckObject<VelbeRex.CYTERIA.MatchStage>(L, 1);
			obj.Disable();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.MatchStage obj = (VelbeRex.CYTERIA.MatchStage)ToLua.CheckObject<VelbeRex.CYTERIA.MatchStage>(L, 1);
			obj.Destroy();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopAllEvents(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.MatchStage obj = (VelbeRex.CYTERIA.MatchStage)ToLua.CheckObject<VelbeRex.CYTERIA.MatchStage>(L, 1);
			obj.StopAllEvents();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayEvent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.MatchStage obj = (VelbeRex.CYTERIA.MatchStage)ToLua.CheckObject<VelbeRex.CYTERIA.MatchStage>(L, 1);
			// The event in slot 2 must be a wrapped TordeZo.Data; it is checked before PlayEvent
			// runs.
			TordeZo.Data arg0 = (TordeZo.Data)ToLua.CheckObject<TordeZo.Data>(L, 2);
			obj.PlayEvent(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitMatchData(IntPtr L)
	{
		try
		{
			// Six values are required: the receiver plus five arguments. None of them can be
			// omitted.
			ToLua.CheckArgsCount(L, 6);
			VelbeRex.CYTERIA.MatchStage obj = (VelbeRex.CYTERIA.MatchStage)ToLua.CheckObject<VelbeRex.CYTERIA.MatchStage>(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
			TordeZo.Data arg1 = (TordeZo.Data)ToLua.CheckObject<TordeZo.Data>(L, 3);
			// The generic list is checked through the overload that takes an explicit Type,
			// against the closed type List<TordeZo.IData>. Slots 4 and 5 are checked the same way.
			System.Collections.Generic.List<TordeZo.IData> arg2 = (System.Collections.Generic.List<TordeZo.IData>)ToLua.CheckObject(L, 4, typeof(System.Collections.Generic.List<TordeZo.IData>));
			System.Collections.Generic.List<TordeZo.IData> arg3 = (System.Collections.Generic.List<TordeZo.IData>)ToLua.CheckObject(L, 5, typeof(System.Collections.Generic.List<TordeZo.IData>));
			System.Action arg4 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 6);
			obj.InitMatchData(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMatchProcess(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.MatchStage obj = (VelbeRex.CYTERIA.MatchStage)ToLua.CheckObject<VelbeRex.CYTERIA.MatchStage>(L, 1);
			// The index is a double cast to int, which truncates toward zero, so 2.0 and 2.7 both
			// select 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			TordeZo.Data o = obj.GetMatchProcess(arg0);
			// A null TordeZo.Data result reaches Lua as nil.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateVelbeRex_CYTERIA_MatchStage(IntPtr L)
	{
		try
		{
			// The constructor has no receiver, so count is the number of constructor arguments and
			// only 0 is accepted.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				// Each call builds a new instance with new, so two New() calls return two
				// different objects.
				VelbeRex.CYTERIA.MatchStage o = new VelbeRex.CYTERIA.MatchStage();
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Any argument passed to New raises a Lua error instead of calling a constructor.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: VelbeRex.CYTERIA.MatchStage.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_matchClock(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.MatchStage obj = (VelbeRex.CYTERIA.MatchStage)o;
			TordeZo.ScalableClock ret = obj.matchClock;
			// The ScalableClock is pushed with PushObject, which wraps it by its run-time class.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index matchClock on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_matchClock(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.MatchStage obj = (VelbeRex.CYTERIA.MatchStage)o;
			// Only the new clock in slot 2 is type-checked, as a TordeZo.ScalableClock; the
			// receiver is cast without a check.
			TordeZo.ScalableClock arg0 = (TordeZo.ScalableClock)ToLua.CheckObject<TordeZo.ScalableClock>(L, 2);
			obj.matchClock = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index matchClock on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_gameObject(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.MatchStage obj = (VelbeRex.CYTERIA.MatchStage)o;
			UnityEngine.GameObject ret = obj.gameObject;
			// PushSealed is used because GameObject is a sealed type, so its wrapper can come from
			// the declared type without inspecting the instance.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index gameObject on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cameraController(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.MatchStage obj = (VelbeRex.CYTERIA.MatchStage)o;
			// The camera controller has no setter and is read-only from Lua.
			VelbeRex.CYTERIA.Highlights.Utils.CameraController ret = obj.cameraController;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cameraController on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mainTracker(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.MatchStage obj = (VelbeRex.CYTERIA.MatchStage)o;
			// The tracker is pushed as a wrapped object. A null tracker reaches Lua as nil, so
			// callers should test it before calling tracker methods.
			VelbeRex.CYTERIA.Highlights.Waypoint.WaypointTracker ret = obj.mainTracker;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mainTracker on a nil value");
		}
	}
}
