/*
 * Binds the notify icon manager, a SingletonMono subclass, to Lua. Its instance methods take the
 * manager at stack index 1 and pass on the remaining checked arguments. checkInterval and
 * checkCount are static fields, read and written without an instance. No callback here looks up
 * the singleton, so Lua code must already hold the manager object and call the methods with a
 * colon.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_UI_NotifyIconManagerWrap
{
	/// <summary>
	/// Registers six methods and the two static fields. Declaring
	/// SingletonMono&lt;NotifyIconManager&gt; as the base links the Lua class to the binding of
	/// that generic base.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VelbeRex.CYTERIA.UI.NotifyIconManager), typeof(TordeZo.SingletonMono<VelbeRex.CYTERIA.UI.NotifyIconManager>), null);
		L.RegFunction("AddNotify", AddNotify);
		L.RegFunction("RemoveNotify", RemoveNotify);
		L.RegFunction("ShowNotifyIcon", ShowNotifyIcon);
		L.RegFunction("CheckAll", CheckAll);
		L.RegFunction("Check", Check);
		L.RegFunction("StopCheck", StopCheck);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("checkInterval", get_checkInterval, set_checkInterval);
		L.RegVar("checkCount", get_checkCount, set_checkCount);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddNotify(IntPtr L)
	{
		try
		{
			// Expects self plus one UIFuncItem. Both are type-checked, so an argument of another
			// type raises a Lua error before AddNotify runs.
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.NotifyIconManager obj = (VelbeRex.CYTERIA.UI.NotifyIconManager)ToLua.CheckObject<VelbeRex.CYTERIA.UI.NotifyIconManager>(L, 1);
			VelbeRex.CYTERIA.UI.UIFuncItem arg0 = (VelbeRex.CYTERIA.UI.UIFuncItem)ToLua.CheckObject<VelbeRex.CYTERIA.UI.UIFuncItem>(L, 2);
			obj.AddNotify(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveNotify(IntPtr L)
	{
		try
		{
			// Takes the same argument shape as AddNotify: the manager, then the UIFuncItem to pass
			// to RemoveNotify.
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.NotifyIconManager obj = (VelbeRex.CYTERIA.UI.NotifyIconManager)ToLua.CheckObject<VelbeRex.CYTERIA.UI.NotifyIconManager>(L, 1);
			VelbeRex.CYTERIA.UI.UIFuncItem arg0 = (VelbeRex.CYTERIA.UI.UIFuncItem)ToLua.CheckObject<VelbeRex.CYTERIA.UI.UIFuncItem>(L, 2);
			obj.RemoveNotify(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowNotifyIcon(IntPtr L)
	{
		try
		{
			// Expects four stack slots: self, two strings and a boolean. They are passed to
			// ShowNotifyIcon in the order they sit on the stack.
			ToLua.CheckArgsCount(L, 4);
			VelbeRex.CYTERIA.UI.NotifyIconManager obj = (VelbeRex.CYTERIA.UI.NotifyIconManager)ToLua.CheckObject<VelbeRex.CYTERIA.UI.NotifyIconManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			// The boolean at index 4 is read through the checked accessor, like the strings before
			// it.
			bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
			obj.ShowNotifyIcon(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckAll(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.NotifyIconManager obj = (VelbeRex.CYTERIA.UI.NotifyIconManager)ToLua.CheckObject<VelbeRex.CYTERIA.UI.NotifyIconManager>(L, 1);
			obj.CheckAll();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Check(IntPtr L)
	{
		try
		{
			// Check takes one string after self. CheckAll and StopCheck take only self.
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.NotifyIconManager obj = (VelbeRex.CYTERIA.UI.NotifyIconManager)ToLua.CheckObject<VelbeRex.CYTERIA.UI.NotifyIconManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.Check(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopCheck(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.NotifyIconManager obj = (VelbeRex.CYTERIA.UI.NotifyIconManager)ToLua.CheckObject<VelbeRex.CYTERIA.UI.NotifyIconManager>(L, 1);
			obj.StopCheck();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_checkInterval(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushnumber(L, VelbeRex.CYTERIA.UI.NotifyIconManager.checkInterval);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_checkInterval(IntPtr L)
	{
		try
		{
			// The Lua number is narrowed from double to float before it is stored in the static
			// checkInterval.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			VelbeRex.CYTERIA.UI.NotifyIconManager.checkInterval = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_checkCount(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, VelbeRex.CYTERIA.UI.NotifyIconManager.checkCount);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_checkCount(IntPtr L)
	{
		try
		{
			// The int cast truncates toward zero, so 3.9 stores 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			VelbeRex.CYTERIA.UI.NotifyIconManager.checkCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
