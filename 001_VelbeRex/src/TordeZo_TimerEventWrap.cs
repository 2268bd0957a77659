/*
 * Exposes TimerEvent to Lua with an overloaded constructor, an OnAdd method and eleven fields that
 * can be both read and written. The constructor callback picks one of the C# constructors by
 * argument count and by the runtime types in each stack slot. It then fills any omitted trailing
 * arguments with fixed defaults and pushes the new object. Each field accessor takes the
 * TimerEvent from slot 1, and each setter takes the new value from slot 2. Numbers are converted
 * between Lua doubles and the field's C# type, and every exception becomes a Lua error.
 */
using System;
using LuaInterface;

public class TordeZo_TimerEventWrap
{
	/// <summary>
	/// The class parent is object, and each RegVar binds both a getter and a setter, so all these
	/// fields can be assigned from Lua.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TordeZo.TimerEvent), typeof(object), null);
		L.RegFunction("OnAdd", OnAdd);
		L.RegFunction("New", _CreateTordeZo_TimerEvent);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("id", get_id, set_id);
		L.RegVar("action", get_action, set_action);
		L.RegVar("interval", get_interval, set_interval);
		L.RegVar("runTimes", get_runTimes, set_runTimes);
		L.RegVar("clock", get_clock, set_clock);
		L.RegVar("tick", get_tick, set_tick);
		L.RegVar("isStop", get_isStop, set_isStop);
		L.RegVar("isDeleted", get_isDeleted, set_isDeleted);
		L.RegVar("delay", get_delay, set_delay);
		L.RegVar("lastRunTime", get_lastRunTime, set_lastRunTime);
		L.RegVar("nextRunTime", get_nextRunTime, set_nextRunTime);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAdd(IntPtr L)
	{
		try
		{
			// Only the instance is accepted, as in ev:OnAdd().
			ToLua.CheckArgsCount(L, 1);
			TordeZo.TimerEvent obj = (TordeZo.TimerEvent)ToLua.CheckObject<TordeZo.TimerEvent>(L, 1);
			obj.OnAdd();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTordeZo_TimerEvent(IntPtr L)
	{
		try
		{
			// The guards below are tried in order and the first that passes wins. If a value in
			// slot 2 satisfies more than one delegate check, the LuaFunction branch is chosen
			// because it is tested first.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes<int>(L, 1) && TypeChecker.CheckTypes<LuaInterface.LuaFunction>(L, 2))
			{
				// luaL_checknumber returns a double and the cast truncates it toward zero, so an
				// id of 7.9 becomes 7.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				LuaInterface.LuaFunction arg1 = ToLua.CheckLuaFunction(L, 2);
				// Two arguments give an id and a Lua function; the remaining constructor arguments
				// are filled with 1, 0 and 0.
				TordeZo.TimerEvent o = new TordeZo.TimerEvent(arg0, arg1, (float)(1), (int)(0), (float)(0));
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<int>(L, 1) && TypeChecker.CheckTypes<UnityEngine.Events.UnityAction>(L, 2))
			{
				// Same as the branch above but with a UnityAction callback. There is no
				// two-argument form for Action<double, double> or for an IClock.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Events.UnityAction arg1 = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 2);
				TordeZo.TimerEvent o = new TordeZo.TimerEvent(arg0, arg1, (float)(1), (int)(0), (float)(0));
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<int>(L, 1) && TypeChecker.CheckTypes<LuaInterface.LuaFunction>(L, 2) && TypeChecker.CheckTypes<float>(L, 3))
			{
				// With three arguments the third must be a number; it replaces the default 1, and
				// the last two stay 0.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				LuaInterface.LuaFunction arg1 = ToLua.CheckLuaFunction(L, 2);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				TordeZo.TimerEvent o = new TordeZo.TimerEvent(arg0, arg1, arg2, (int)(0), (float)(0));
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<int>(L, 1) && TypeChecker.CheckTypes<UnityEngine.Events.UnityAction>(L, 2) && TypeChecker.CheckTypes<float>(L, 3))
			{
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Events.UnityAction arg1 = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 2);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				TordeZo.TimerEvent o = new TordeZo.TimerEvent(arg0, arg1, arg2, (int)(0), (float)(0));
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<int>(L, 1) && TypeChecker.CheckTypes<System.Action<double, double>>(L, 2) && TypeChecker.CheckTypes<float>(L, 3))
			{
				// Three arguments with an Action<double, double> callback reach a constructor
				// overload that takes that delegate type, with the same trailing defaults of 0 and
				// 0.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				System.Action<double, double> arg1 = (System.Action<double, double>)ToLua.CheckDelegate<System.Action<double, double>>(L, 2);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				TordeZo.TimerEvent o = new TordeZo.TimerEvent(arg0, arg1, arg2, (int)(0), (float)(0));
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<int>(L, 1) && TypeChecker.CheckTypes<LuaInterface.LuaFunction>(L, 2) && TypeChecker.CheckTypes<float>(L, 3) && TypeChecker.CheckTypes<int>(L, 4))
			{
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				LuaInterface.LuaFunction arg1 = ToLua.CheckLuaFunction(L, 2);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 4);
				TordeZo.TimerEvent o = new TordeZo.TimerEvent(arg0, arg1, arg2, arg3, (float)(0));
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<int>(L, 1) && TypeChecker.CheckTypes<UnityEngine.Events.UnityAction>(L, 2) && TypeChecker.CheckTypes<float>(L, 3) && TypeChecker.CheckTypes<int>(L, 4))
			{
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Events.UnityAction arg1 = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 2);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 4);
				TordeZo.TimerEvent o = new TordeZo.TimerEvent(arg0, arg1, arg2, arg3, (float)(0));
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<int>(L, 1) && TypeChecker.CheckTypes<System.Action<double, double>>(L, 2) && TypeChecker.CheckTypes<float>(L, 3) && TypeChecker.CheckTypes<int>(L, 4))
			{
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				System.Action<double, double> arg1 = (System.Action<double, double>)ToLua.CheckDelegate<System.Action<double, double>>(L, 2);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 4);
				TordeZo.TimerEvent o = new TordeZo.TimerEvent(arg0, arg1, arg2, arg3, (float)(0));
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<int>(L, 1) && TypeChecker.CheckTypes<TordeZo.IClock>(L, 2) && TypeChecker.CheckTypes<System.Action<double, double>>(L, 3) && TypeChecker.CheckTypes<float>(L, 4))
			{
				// A four-argument call whose slot 2 holds an IClock reaches this branch only after
				// the three callback-first four-argument guards have failed. Here the callback
				// moves to slot 3 and the number to slot 4.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				TordeZo.IClock arg1 = (TordeZo.IClock)ToLua.CheckObject<TordeZo.IClock>(L, 2);
				System.Action<double, double> arg2 = (System.Action<double, double>)ToLua.CheckDelegate<System.Action<double, double>>(L, 3);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
				// This six-parameter constructor takes the clock explicitly; the last two
				// arguments are filled with 0 and 0.
				TordeZo.TimerEvent o = new TordeZo.TimerEvent(arg0, arg1, arg2, arg3, (int)(0), (float)(0));
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<int>(L, 1) && TypeChecker.CheckTypes<LuaInterface.LuaFunction>(L, 2) && TypeChecker.CheckTypes<float>(L, 3) && TypeChecker.CheckTypes<int>(L, 4) && TypeChecker.CheckTypes<float>(L, 5))
			{
				// Five arguments provide every value for the callback-first constructors, so no
				// defaults are applied.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				LuaInterface.LuaFunction arg1 = ToLua.CheckLuaFunction(L, 2);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 4);
				float arg4 = (float)LuaDLL.luaL_checknumber(L, 5);
				TordeZo.TimerEvent o = new TordeZo.TimerEvent(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<int>(L, 1) && TypeChecker.CheckTypes<UnityEngine.Events.UnityAction>(L, 2) && TypeChecker.CheckTypes<float>(L, 3) && TypeChecker.CheckTypes<int>(L, 4) && TypeChecker.CheckTypes<float>(L, 5))
			{
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Events.UnityAction arg1 = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 2);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 4);
				float arg4 = (float)LuaDLL.luaL_checknumber(L, 5);
				TordeZo.TimerEvent o = new TordeZo.TimerEvent(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<int>(L, 1) && TypeChecker.CheckTypes<System.Action<double, double>>(L, 2) && TypeChecker.CheckTypes<float>(L, 3) && TypeChecker.CheckTypes<int>(L, 4) && TypeChecker.CheckTypes<float>(L, 5))
			{
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				System.Action<double, double> arg1 = (System.Action<double, double>)ToLua.CheckDelegate<System.Action<double, double>>(L, 2);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 4);
				float arg4 = (float)LuaDLL.luaL_checknumber(L, 5);
				TordeZo.TimerEvent o = new TordeZo.TimerEvent(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<int>(L, 1) && TypeChecker.CheckTypes<TordeZo.IClock>(L, 2) && TypeChecker.CheckTypes<System.Action<double, double>>(L, 3) && TypeChecker.CheckTypes<float>(L, 4) && TypeChecker.CheckTypes<int>(L, 5))
			{
				// Five arguments in the clock-first layout (id, clock, callback, number, integer)
				// leave only the last constructor argument, which defaults to 0.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				TordeZo.IClock arg1 = (TordeZo.IClock)ToLua.CheckObject<TordeZo.IClock>(L, 2);
				System.Action<double, double> arg2 = (System.Action<double, double>)ToLua.CheckDelegate<System.Action<double, double>>(L, 3);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
				int arg4 = (int)LuaDLL.luaL_checknumber(L, 5);
				TordeZo.TimerEvent o = new TordeZo.TimerEvent(arg0, arg1, arg2, arg3, arg4, (float)(0));
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 6)
			{
				// Six arguments are accepted without a guard, so a wrong type in any slot is
				// caught by the Check call for that slot and raised as a Lua error.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				TordeZo.IClock arg1 = (TordeZo.IClock)ToLua.CheckObject<TordeZo.IClock>(L, 2);
				System.Action<double, double> arg2 = (System.Action<double, double>)ToLua.CheckDelegate<System.Action<double, double>>(L, 3);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
				int arg4 = (int)LuaDLL.luaL_checknumber(L, 5);
				float arg5 = (float)LuaDLL.luaL_checknumber(L, 6);
				TordeZo.TimerEvent o = new TordeZo.TimerEvent(arg0, arg1, arg2, arg3, arg4, arg5);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Reached for argument counts outside 2 to 6, or when no typed guard for the given
				// count matches, for example a string in slot 1.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.TimerEvent.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_id(IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject does not check the type: a non-TimerEvent in slot 1 fails at the cast, and
			// nil fails when the field is read, with both cases handled by the catch.
			o = ToLua.ToObject(L, 1);
			TordeZo.TimerEvent obj = (TordeZo.TimerEvent)o;
			int ret = obj.id;
			// The int field is pushed as a Lua integer.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.TimerEvent obj = (TordeZo.TimerEvent)o;
			// The assigned number is truncated to int, so ev.id = -2.5 stores -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.id = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_action(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.TimerEvent obj = (TordeZo.TimerEvent)o;
			System.Action<double, double> ret = obj.action;
			// The cast to Delegate selects the delegate overload of Push, so Lua receives a
			// callable value for the stored Action<double, double>.
			ToLua.Push(L, (Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index action on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_action(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.TimerEvent obj = (TordeZo.TimerEvent)o;
			// The value must convert to Action<double, double>; a Lua function or a wrapped
			// delegate of that type passes the check.
			System.Action<double, double> arg0 = (System.Action<double, double>)ToLua.CheckDelegate<System.Action<double, double>>(L, 2);
			obj.action = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index action on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_interval(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.TimerEvent obj = (TordeZo.TimerEvent)o;
			float ret = obj.interval;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index interval on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_interval(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.TimerEvent obj = (TordeZo.TimerEvent)o;
			// interval is stored as a float, so the assigned double is narrowed first.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.interval = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index interval on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_runTimes(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.TimerEvent obj = (TordeZo.TimerEvent)o;
			int ret = obj.runTimes;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index runTimes on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_runTimes(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.TimerEvent obj = (TordeZo.TimerEvent)o;
			// Truncated like id: ev.runTimes = 3.7 stores 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.runTimes = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index runTimes on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_clock(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.TimerEvent obj = (TordeZo.TimerEvent)o;
			// The clock is pushed as a wrapped object, so Lua can call the members registered for
			// its runtime type.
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
			TordeZo.TimerEvent obj = (TordeZo.TimerEvent)o;
			// CheckObject requires slot 2 to hold an object implementing IClock and raises a Lua
			// error otherwise.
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
	static int get_tick(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.TimerEvent obj = (TordeZo.TimerEvent)o;
			long ret = obj.tick;
			// tick is a long and goes to Lua through the integer push.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_tick(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.TimerEvent obj = (TordeZo.TimerEvent)o;
			// tolua_checkint64 reads slot 2 as a 64-bit integer.
			long arg0 = LuaDLL.tolua_checkint64(L, 2);
			obj.tick = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isStop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.TimerEvent obj = (TordeZo.TimerEvent)o;
			bool ret = obj.isStop;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isStop on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isStop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.TimerEvent obj = (TordeZo.TimerEvent)o;
			// Only a real Lua boolean is accepted; ev.isStop = nil raises an error instead of
			// storing false.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isStop = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isStop on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isDeleted(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.TimerEvent obj = (TordeZo.TimerEvent)o;
			bool ret = obj.isDeleted;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isDeleted on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isDeleted(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.TimerEvent obj = (TordeZo.TimerEvent)o;
			// Same strict boolean check as isStop.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isDeleted = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isDeleted on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_delay(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.TimerEvent obj = (TordeZo.TimerEvent)o;
			float ret = obj.delay;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index delay on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_delay(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.TimerEvent obj = (TordeZo.TimerEvent)o;
			// delay is stored as a float, so the Lua double is narrowed before assignment.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.delay = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index delay on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lastRunTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.TimerEvent obj = (TordeZo.TimerEvent)o;
			double ret = obj.lastRunTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lastRunTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lastRunTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.TimerEvent obj = (TordeZo.TimerEvent)o;
			// lastRunTime is a double, so the Lua number is stored without narrowing.
			double arg0 = LuaDLL.luaL_checknumber(L, 2);
			obj.lastRunTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lastRunTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nextRunTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.TimerEvent obj = (TordeZo.TimerEvent)o;
			double ret = obj.nextRunTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nextRunTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_nextRunTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.TimerEvent obj = (TordeZo.TimerEvent)o;
			// Same as lastRunTime: the double is stored unchanged.
			double arg0 = LuaDLL.luaL_checknumber(L, 2);
			obj.nextRunTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nextRunTime on a nil value");
		}
	}
}
