/*
 * Gives Lua the static logging API of TordeZo.DebugEx, registered with SingletonMono<DebugEx> as
 * its base. Every function here is static, so no instance is read from slot 1 and arguments start
 * at slot 1, while the property setters read their new value from slot 2. Log, LogWarning and
 * LogError share one pattern that takes a first value and gathers any further values into a params
 * array. LogException picks between two overloads by argument count. Four static settings are
 * exposed with both a getter and a setter.
 */
using System;
using LuaInterface;

public class TordeZo_DebugExWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TordeZo.DebugEx), typeof(TordeZo.SingletonMono<TordeZo.DebugEx>), null);
		L.RegFunction("SetContainer", SetContainer);
		L.RegFunction("Log", Log);
		L.RegFunction("LogWarning", LogWarning);
		L.RegFunction("LogError", LogError);
		L.RegFunction("LogException", LogException);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("showLogRate", get_showLogRate, set_showLogRate);
		L.RegVar("maxLength", get_maxLength, set_maxLength);
		L.RegVar("combineLog", get_combineLog, set_combineLog);
		L.RegVar("debugLevel", get_debugLevel, set_debugLevel);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetContainer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// SetContainer is static, so slot 1 holds the Text component itself rather than a
			// DebugEx instance.
			UnityEngine.UI.Text arg0 = (UnityEngine.UI.Text)ToLua.CheckObject<UnityEngine.UI.Text>(L, 1);
			TordeZo.DebugEx.SetContainer(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Log(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// At least one argument is required. The first becomes the message object and the rest
			// fill the params array. For example, Log('hp', 5, true) gives count 3: the message is
			// 'hp' and the array holds the two values from slots 2 and 3.
			if (count >= 1)
			{
				object arg0 = ToLua.ToVarObject(L, 1);
				object[] arg1 = new object[count - 1];
				// The slot index is 2 + i because slot 1 was already read as the message. With
				// count 1 the array is empty and the loop does nothing.
				for (int i = 0; i < arg1.Length; i++) arg1[i] = ToLua.ToVarObject(L, 2 + i);
				TordeZo.DebugEx.Log(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.DebugEx.Log");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogWarning(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count >= 1)
			{
				object arg0 = ToLua.ToVarObject(L, 1);
				object[] arg1 = new object[count - 1];
				// Gathers arguments the same way as Log, so warnings accept the same argument
				// shapes.
				for (int i = 0; i < arg1.Length; i++) arg1[i] = ToLua.ToVarObject(L, 2 + i);
				TordeZo.DebugEx.LogWarning(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.DebugEx.LogWarning");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogError(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count >= 1)
			{
				object arg0 = ToLua.ToVarObject(L, 1);
				object[] arg1 = new object[count - 1];
				for (int i = 0; i < arg1.Length; i++) arg1[i] = ToLua.ToVarObject(L, 2 + i);
				TordeZo.DebugEx.LogError(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.DebugEx.LogError");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogException(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// One argument means the exception alone, and two mean a string followed by the
			// exception. The string must come first, so passing them in the other order fails the
			// checks.
			if (count == 1)
			{
				System.Exception arg0 = (System.Exception)ToLua.CheckObject<System.Exception>(L, 1);
				TordeZo.DebugEx.LogException(arg0);
				return 0;
			}
			else if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				System.Exception arg1 = (System.Exception)ToLua.CheckObject<System.Exception>(L, 2);
				TordeZo.DebugEx.LogException(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.DebugEx.LogException");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_showLogRate(IntPtr L)
	{
		try
		{
			// Static accessors read no receiver, so the getter only pushes the current value.
			LuaDLL.lua_pushnumber(L, TordeZo.DebugEx.showLogRate);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_showLogRate(IntPtr L)
	{
		try
		{
			// The assigned value sits in slot 2 and is narrowed from a Lua number to float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			TordeZo.DebugEx.showLogRate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maxLength(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, TordeZo.DebugEx.maxLength);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maxLength(IntPtr L)
	{
		try
		{
			// This is a truncating cast, so assigning 100.7 from Lua stores 100.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			TordeZo.DebugEx.maxLength = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_combineLog(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, TordeZo.DebugEx.combineLog);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_combineLog(IntPtr L)
	{
		try
		{
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			TordeZo.DebugEx.combineLog = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_debugLevel(IntPtr L)
	{
		try
		{
			// debugLevel is pushed with the general Push rather than as an integer.
			ToLua.Push(L, TordeZo.DebugEx.debugLevel);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_debugLevel(IntPtr L)
	{
		try
		{
			// Slot 2 must pass the DebugLevel type check. A failed check throws and is reported as
			// a Lua error.
			TordeZo.DebugEx.DebugLevel arg0 = (TordeZo.DebugEx.DebugLevel)ToLua.CheckObject<TordeZo.DebugEx.DebugLevel>(L, 2);
			TordeZo.DebugEx.debugLevel = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
