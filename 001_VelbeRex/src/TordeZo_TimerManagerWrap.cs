/*
 * Exposes a timer manager object to Lua scripts. Register binds Lua names to static callbacks.
 * Each callback reads its arguments off the Lua stack by position, checks their types, forwards
 * them to the matching TimerManager member and pushes any result back. Apart from the static
 * invokeMethod accessors, position 1 is always the manager instance, so Lua calls use colon
 * syntax. On normal paths a callback returns the number of values it pushed, and every callback
 * catches C# exceptions and raises them as Lua errors so they do not cross into native code.
 */
using System;
using LuaInterface;

public class TordeZo_TimerManagerWrap
{
	/// <summary>
	/// Opens a Lua class for TimerManager with ManagerMono&lt;TimerManager&gt; as its base type,
	/// adds each visible name, then closes it. Every RegFunction and RegVar must sit between
	/// BeginClass and EndClass.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TordeZo.TimerManager), typeof(TordeZo.ManagerMono<TordeZo.TimerManager>), null);
		L.RegFunction("StartTimer", StartTimer);
		L.RegFunction("CreateTimer", CreateTimer);
		L.RegFunction("DestroyTimer", DestroyTimer);
		L.RegFunction("AddTimer", AddTimer);
		L.RegFunction("RemoveTimer", RemoveTimer);
		L.RegFunction("HasTimer", HasTimer);
		L.RegFunction("Clear", Clear);
		L.RegFunction("StopTimerEvent", StopTimerEvent);
		L.RegFunction("ResumeTimerEvent", ResumeTimerEvent);
		// Routes Lua tostring() on a manager through the shared ToLua.op_ToString helper.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// timerInterval is a per-instance field with a getter and a setter. invokeMethod is
		// static, so its accessors ignore the instance and one value is shared by every manager.
		L.RegVar("timerInterval", get_timerInterval, set_timerInterval);
		L.RegVar("invokeMethod", get_invokeMethod, set_invokeMethod);
		L.EndClass();
	}

	/// <summary>
	/// Requires exactly two stack values: the manager and a number. luaL_checknumber raises a Lua
	/// error for a non-number, and the Lua double is narrowed to float before the call. Returns 0
	/// because nothing is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartTimer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.TimerManager obj = (TordeZo.TimerManager)ToLua.CheckObject<TordeZo.TimerManager>(L, 1);
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.StartTimer(arg0);
			return 0;
		}
		catch (Exception e)
		{
			// toluaL_exception turns the caught exception into a Lua error so it surfaces in the
			// calling script. Its return value is what the callback hands back.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Chooses a CreateTimer overload from the number of stack values and their types. Branches are
	/// tested top to bottom and the first whose checks all pass is taken. Arguments that are left
	/// off are filled in: the float after the callback defaults to 1, the int to 0 and the final
	/// float to 0. For example, mgr:CreateTimer(fn, 0.5) has count 3, and if fn passes the
	/// LuaFunction check it becomes CreateTimer(fn, 0.5, 0, 0). The resulting TimerEvent is pushed
	/// as the single result and is the object the other methods here take at position 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateTimer(IntPtr L)
	{
		try
		{
			// lua_gettop counts every value on the stack, including the manager itself, so a call
			// with two script arguments yields 3.
			int count = LuaDLL.lua_gettop(L);

			// At each count, LuaFunction is tested before UnityAction and Action<double, double>.
			// The order of these branches therefore decides which overload a Lua value at position
			// 2 reaches, and reordering them can change which one runs.
			if (count == 2 && TypeChecker.CheckTypes<TordeZo.TimerManager>(L, 1) && TypeChecker.CheckTypes<LuaInterface.LuaFunction>(L, 2))
			{
				TordeZo.TimerManager obj = (TordeZo.TimerManager)ToLua.CheckObject<TordeZo.TimerManager>(L, 1);
				LuaInterface.LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
				TordeZo.TimerEvent o = obj.CreateTimer(arg0, (float)(1), (int)(0), (float)(0));
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<TordeZo.TimerManager>(L, 1) && TypeChecker.CheckTypes<UnityEngine.Events.UnityAction>(L, 2))
			{
				TordeZo.TimerManager obj = (TordeZo.TimerManager)ToLua.CheckObject<TordeZo.TimerManager>(L, 1);
				UnityEngine.Events.UnityAction arg0 = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 2);
				TordeZo.TimerEvent o = obj.CreateTimer(arg0, (float)(1), (int)(0), (float)(0));
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<TordeZo.TimerManager>(L, 1) && TypeChecker.CheckTypes<LuaInterface.LuaFunction>(L, 2) && TypeChecker.CheckTypes<float>(L, 3))
			{
				TordeZo.TimerManager obj = (TordeZo.TimerManager)ToLua.CheckObject<TordeZo.TimerManager>(L, 1);
				LuaInterface.LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				TordeZo.TimerEvent o = obj.CreateTimer(arg0, arg1, (int)(0), (float)(0));
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<TordeZo.TimerManager>(L, 1) && TypeChecker.CheckTypes<UnityEngine.Events.UnityAction>(L, 2) && TypeChecker.CheckTypes<float>(L, 3))
			{
				TordeZo.TimerManager obj = (TordeZo.TimerManager)ToLua.CheckObject<TordeZo.TimerManager>(L, 1);
				UnityEngine.Events.UnityAction arg0 = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				TordeZo.TimerEvent o = obj.CreateTimer(arg0, arg1, (int)(0), (float)(0));
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<TordeZo.TimerManager>(L, 1) && TypeChecker.CheckTypes<System.Action<double, double>>(L, 2) && TypeChecker.CheckTypes<float>(L, 3))
			{
				TordeZo.TimerManager obj = (TordeZo.TimerManager)ToLua.CheckObject<TordeZo.TimerManager>(L, 1);
				System.Action<double, double> arg0 = (System.Action<double, double>)ToLua.CheckDelegate<System.Action<double, double>>(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				TordeZo.TimerEvent o = obj.CreateTimer(arg0, arg1, (int)(0), (float)(0));
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<TordeZo.TimerManager>(L, 1) && TypeChecker.CheckTypes<LuaInterface.LuaFunction>(L, 2) && TypeChecker.CheckTypes<float>(L, 3) && TypeChecker.CheckTypes<int>(L, 4))
			{
				TordeZo.TimerManager obj = (TordeZo.TimerManager)ToLua.CheckObject<TordeZo.TimerManager>(L, 1);
				LuaInterface.LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				// The cast truncates toward zero, so a Lua 2.7 arrives as 2 and -1.5 as -1.
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				TordeZo.TimerEvent o = obj.CreateTimer(arg0, arg1, arg2, (float)(0));
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<TordeZo.TimerManager>(L, 1) && TypeChecker.CheckTypes<UnityEngine.Events.UnityAction>(L, 2) && TypeChecker.CheckTypes<float>(L, 3) && TypeChecker.CheckTypes<int>(L, 4))
			{
				TordeZo.TimerManager obj = (TordeZo.TimerManager)ToLua.CheckObject<TordeZo.TimerManager>(L, 1);
				UnityEngine.Events.UnityAction arg0 = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				TordeZo.TimerEvent o = obj.CreateTimer(arg0, arg1, arg2, (float)(0));
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<TordeZo.TimerManager>(L, 1) && TypeChecker.CheckTypes<System.Action<double, double>>(L, 2) && TypeChecker.CheckTypes<float>(L, 3) && TypeChecker.CheckTypes<int>(L, 4))
			{
				TordeZo.TimerManager obj = (TordeZo.TimerManager)ToLua.CheckObject<TordeZo.TimerManager>(L, 1);
				System.Action<double, double> arg0 = (System.Action<double, double>)ToLua.CheckDelegate<System.Action<double, double>>(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				TordeZo.TimerEvent o = obj.CreateTimer(arg0, arg1, arg2, (float)(0));
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<TordeZo.TimerManager>(L, 1) && TypeChecker.CheckTypes<TordeZo.IClock>(L, 2) && TypeChecker.CheckTypes<System.Action<double, double>>(L, 3) && TypeChecker.CheckTypes<float>(L, 4))
			{
				TordeZo.TimerManager obj = (TordeZo.TimerManager)ToLua.CheckObject<TordeZo.TimerManager>(L, 1);
				TordeZo.IClock arg0 = (TordeZo.IClock)ToLua.CheckObject<TordeZo.IClock>(L, 2);
				System.Action<double, double> arg1 = (System.Action<double, double>)ToLua.CheckDelegate<System.Action<double, double>>(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				TordeZo.TimerEvent o = obj.CreateTimer(arg0, arg1, arg2, (int)(0), (float)(0));
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<TordeZo.TimerManager>(L, 1) && TypeChecker.CheckTypes<LuaInterface.LuaFunction>(L, 2) && TypeChecker.CheckTypes<float>(L, 3) && TypeChecker.CheckTypes<int>(L, 4) && TypeChecker.CheckTypes<float>(L, 5))
			{
				TordeZo.TimerManager obj = (TordeZo.TimerManager)ToLua.CheckObject<TordeZo.TimerManager>(L, 1);
				LuaInterface.LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
				TordeZo.TimerEvent o = obj.CreateTimer(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<TordeZo.TimerManager>(L, 1) && TypeChecker.CheckTypes<UnityEngine.Events.UnityAction>(L, 2) && TypeChecker.CheckTypes<float>(L, 3) && TypeChecker.CheckTypes<int>(L, 4) && TypeChecker.CheckTypes<float>(L, 5))
			{
				TordeZo.TimerManager obj = (TordeZo.TimerManager)ToLua.CheckObject<TordeZo.TimerManager>(L, 1);
				UnityEngine.Events.UnityAction arg0 = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
				TordeZo.TimerEvent o = obj.CreateTimer(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<TordeZo.TimerManager>(L, 1) && TypeChecker.CheckTypes<System.Action<double, double>>(L, 2) && TypeChecker.CheckTypes<float>(L, 3) && TypeChecker.CheckTypes<int>(L, 4) && TypeChecker.CheckTypes<float>(L, 5))
			{
				TordeZo.TimerManager obj = (TordeZo.TimerManager)ToLua.CheckObject<TordeZo.TimerManager>(L, 1);
				System.Action<double, double> arg0 = (System.Action<double, double>)ToLua.CheckDelegate<System.Action<double, double>>(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
				TordeZo.TimerEvent o = obj.CreateTimer(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<TordeZo.TimerManager>(L, 1) && TypeChecker.CheckTypes<TordeZo.IClock>(L, 2) && TypeChecker.CheckTypes<System.Action<double, double>>(L, 3) && TypeChecker.CheckTypes<float>(L, 4) && TypeChecker.CheckTypes<int>(L, 5))
			{
				TordeZo.TimerManager obj = (TordeZo.TimerManager)ToLua.CheckObject<TordeZo.TimerManager>(L, 1);
				TordeZo.IClock arg0 = (TordeZo.IClock)ToLua.CheckObject<TordeZo.IClock>(L, 2);
				System.Action<double, double> arg1 = (System.Action<double, double>)ToLua.CheckDelegate<System.Action<double, double>>(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
				TordeZo.TimerEvent o = obj.CreateTimer(arg0, arg1, arg2, arg3, (float)(0));
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 6)
			{
				TordeZo.TimerManager obj = (TordeZo.TimerManager)ToLua.CheckObject<TordeZo.TimerManager>(L, 1);
				TordeZo.IClock arg0 = (TordeZo.IClock)ToLua.CheckObject<TordeZo.IClock>(L, 2);
				System.Action<double, double> arg1 = (System.Action<double, double>)ToLua.CheckDelegate<System.Action<double, double>>(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
				float arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
				TordeZo.TimerEvent o = obj.CreateTimer(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Any other count, or types that matched none of the branches, ends here with a
				// Lua error that names the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.TimerManager.CreateTimer");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Needs exactly the manager and a TimerEvent, such as one returned by CreateTimer. CheckObject
	/// raises an error if position 2 holds anything else.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyTimer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.TimerManager obj = (TordeZo.TimerManager)ToLua.CheckObject<TordeZo.TimerManager>(L, 1);
			TordeZo.TimerEvent arg0 = (TordeZo.TimerEvent)ToLua.CheckObject<TordeZo.TimerEvent>(L, 2);
			obj.DestroyTimer(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Dispatch here is by count only. Two values call the one-argument overload, and three values
	/// add a boolean read with luaL_checkboolean. Types are not pre-tested, so mismatches surface
	/// as errors from the Check calls.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddTimer(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				TordeZo.TimerManager obj = (TordeZo.TimerManager)ToLua.CheckObject<TordeZo.TimerManager>(L, 1);
				TordeZo.TimerEvent arg0 = (TordeZo.TimerEvent)ToLua.CheckObject<TordeZo.TimerEvent>(L, 2);
				obj.AddTimer(arg0);
				return 0;
			}
			else if (count == 3)
			{
				TordeZo.TimerManager obj = (TordeZo.TimerManager)ToLua.CheckObject<TordeZo.TimerManager>(L, 1);
				TordeZo.TimerEvent arg0 = (TordeZo.TimerEvent)ToLua.CheckObject<TordeZo.TimerEvent>(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				obj.AddTimer(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.TimerManager.AddTimer");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveTimer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.TimerManager obj = (TordeZo.TimerManager)ToLua.CheckObject<TordeZo.TimerManager>(L, 1);
			TordeZo.TimerEvent arg0 = (TordeZo.TimerEvent)ToLua.CheckObject<TordeZo.TimerEvent>(L, 2);
			obj.RemoveTimer(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the HasTimer result with lua_pushboolean and returns 1 for that single value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasTimer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.TimerManager obj = (TordeZo.TimerManager)ToLua.CheckObject<TordeZo.TimerManager>(L, 1);
			TordeZo.TimerEvent arg0 = (TordeZo.TimerEvent)ToLua.CheckObject<TordeZo.TimerEvent>(L, 2);
			bool o = obj.HasTimer(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the manager, so any extra argument fails the CheckArgsCount(1) test.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TordeZo.TimerManager obj = (TordeZo.TimerManager)ToLua.CheckObject<TordeZo.TimerManager>(L, 1);
			obj.Clear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the same two-value contract as DestroyTimer, and the checked TimerEvent is passed
	/// straight to StopTimerEvent.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopTimerEvent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.TimerManager obj = (TordeZo.TimerManager)ToLua.CheckObject<TordeZo.TimerManager>(L, 1);
			TordeZo.TimerEvent arg0 = (TordeZo.TimerEvent)ToLua.CheckObject<TordeZo.TimerEvent>(L, 2);
			obj.StopTimerEvent(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Mirrors StopTimerEvent: the manager and a TimerEvent, with nothing pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResumeTimerEvent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.TimerManager obj = (TordeZo.TimerManager)ToLua.CheckObject<TordeZo.TimerManager>(L, 1);
			TordeZo.TimerEvent arg0 = (TordeZo.TimerEvent)ToLua.CheckObject<TordeZo.TimerEvent>(L, 2);
			obj.ResumeTimerEvent(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The instance is read with ToObject, which does not check its type, so a nil receiver casts
	/// to null and the field access throws. Keeping o outside the try lets the catch hand it to
	/// toluaL_exception together with the nil-value message for that case.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_timerInterval(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.TimerManager obj = (TordeZo.TimerManager)o;
			float ret = obj.timerInterval;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index timerInterval on a nil value");
		}
	}

	/// <summary>
	/// Mirrors the getter: position 1 is the instance and position 2 is the new value, narrowed
	/// from the Lua double to float. Nothing is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_timerInterval(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.TimerManager obj = (TordeZo.TimerManager)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.timerInterval = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index timerInterval on a nil value");
		}
	}

	/// <summary>
	/// Because the field is static, the getter ignores the stack and pushes the shared string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_invokeMethod(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, TordeZo.TimerManager.invokeMethod);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reads position 2 because position 1 holds whatever the field was accessed through.
	/// CheckString raises an error for a non-string, and the new value applies to every manager.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_invokeMethod(IntPtr L)
	{
		try
		{
			string arg0 = ToLua.CheckString(L, 2);
			TordeZo.TimerManager.invokeMethod = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
