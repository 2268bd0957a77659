/*
 * Exposes a PopupManager instance's show and close operations to Lua scripts through the ToLua
 * binding layer. Register declares the class with ManagerMono<PopupManager> as its base and binds
 * each script-facing name to one static callback. When a script calls one of those names, the
 * callback receives the manager instance at stack index 1 and the script's own arguments after it.
 * Callbacks that take optional trailing arguments branch on the stack size, read only the values
 * that are present, fill the rest with fixed defaults and forward the call to the instance method.
 * Each successful call returns 0, so Lua receives no result, and a thrown C# exception is turned
 * into a Lua error.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_PopupManagerWrap
{
	/// <summary>
	/// Binds every name below onto the LuaState and has to run before any script uses them.
	/// BeginClass opens the class and EndClass closes it, so each RegFunction call must stay
	/// between the two for its name to belong to this class. Adding a new script-visible method
	/// takes a matching static callback plus one RegFunction line here.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing ManagerMono<PopupManager> as the base type links this class to that type's
		// binding, so members registered for the base can also be reached through a PopupManager
		// object. The third argument to BeginClass is null.
		L.BeginClass(typeof(VelbeRex.CYTERIA.PopupManager), typeof(TordeZo.ManagerMono<VelbeRex.CYTERIA.PopupManager>), null);
		// Each string is the key a Lua script looks up on the instance. Renaming a string changes
		// the script-facing API, while the C# method keeps its own name.
		L.RegFunction("ShowAlert", ShowAlert);
		L.RegFunction("CloseAlert", CloseAlert);
		L.RegFunction("ShowConfirm", ShowConfirm);
		L.RegFunction("CloseConfirm", CloseConfirm);
		L.RegFunction("ShowHelp", ShowHelp);
		L.RegFunction("CloseHelp", CloseHelp);
		L.RegFunction("ShowNumberSelector", ShowNumberSelector);
		L.RegFunction("CloseNumberSelector", CloseNumberSelector);
		L.RegFunction("ShowProgressPanel", ShowProgressPanel);
		L.RegFunction("CloseProgressPanel", CloseProgressPanel);
		L.RegFunction("ShowProgress", ShowProgress);
		L.RegFunction("CloseProgress", CloseProgress);
		L.RegFunction("ShowLoadingPanel", ShowLoadingPanel);
		L.RegFunction("CloseLoadingPanel", CloseLoadingPanel);
		L.RegFunction("ShowLoading", ShowLoading);
		L.RegFunction("CloseLoading", CloseLoading);
		L.RegFunction("ShowMask", ShowMask);
		L.RegFunction("CloseMask", CloseMask);
		L.RegFunction("ShowToast", ShowToast);
		L.RegFunction("CloseToast", CloseToast);
		L.RegFunction("ShowNotice", ShowNotice);
		L.RegFunction("CloseNotice", CloseNotice);
		// ShowTips is the only Show entry in this list that has no Close entry paired with it.
		L.RegFunction("ShowTips", ShowTips);
		L.RegFunction("ShowMenu", ShowMenu);
		L.RegFunction("CloseMenu", CloseMenu);
		L.RegFunction("ShowMicphone", ShowMicphone);
		L.RegFunction("CloseMicphone", CloseMicphone);
		// Binds the __tostring metamethod to ToLua.op_ToString, so tostring(manager) in Lua is
		// handled by that helper and not by a callback in this class.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// This attribute marks the static method as one that native code may call back into when the
	/// code is compiled ahead of time. Every callback here is static and takes the raw Lua state
	/// pointer for that reason. Each returns the number of values it pushed for Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowAlert(IntPtr L)
	{
		// The try block surrounds argument reading as well as the forwarded call, so a failed
		// conversion and an exception thrown inside PopupManager both end in the same catch.
		try
		{
			// The count includes the instance itself. A colon-style call such as
			// mgr:ShowAlert("a", "b") therefore gives 3. A dot-style call without the instance
			// shifts every argument down by one, so the wrong branch is chosen or a type check
			// fails.
			int count = LuaDLL.lua_gettop(L);

			// With three values, only the two strings are read, and the UnityAction and the final
			// string are passed as null. For example, mgr:ShowAlert("x", "y") becomes
			// ShowAlert("x", "y", null, null).
			if (count == 3)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				obj.ShowAlert(arg0, arg1, null, null);
				return 0;
			}
			else if (count == 4)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				// CheckDelegate turns the Lua function at index 4 into a UnityAction, so the C#
				// side can call back into the script later. A value at that index that cannot be
				// converted raises an error before ShowAlert runs.
				UnityEngine.Events.UnityAction arg2 = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 4);
				obj.ShowAlert(arg0, arg1, arg2, null);
				return 0;
			}
			else if (count == 5)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				UnityEngine.Events.UnityAction arg2 = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 4);
				// Arguments are positional only. To supply this fourth argument, the script must
				// also pass the callback at index 4, since no branch lets it skip that slot.
				string arg3 = ToLua.CheckString(L, 5);
				obj.ShowAlert(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				// Any other count, such as a bare mgr:ShowAlert("x") with 2 values or a call with
				// 6 values, reaches this branch. The error message names the C# method so that
				// script authors can find it.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.PopupManager.ShowAlert");
			}
		}
		catch (Exception e)
		{
			// Converts the C# exception into a Lua error through the library helper instead of
			// letting it cross the native boundary. The callback returns whatever that helper
			// returns.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseAlert(IntPtr L)
	{
		try
		{
			// Accepts exactly one value, the instance. A call with extra arguments raises an error
			// here instead of ignoring them, and so does a dot-style call with none.
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
			obj.CloseAlert();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowConfirm(IntPtr L)
	{
		try
		{
			// ShowConfirm accepts 3 to 7 values. They are two required strings, then two optional
			// System.Action callbacks, then two optional strings, and any trailing slot not given
			// is passed as null.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				obj.ShowConfirm(arg0, arg1, null, null, null, null);
				return 0;
			}
			else if (count == 4)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				// With four values, only the first callback is taken from the script, and the
				// second callback and both trailing strings are passed as null.
				System.Action arg2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 4);
				obj.ShowConfirm(arg0, arg1, arg2, null, null, null);
				return 0;
			}
			else if (count == 5)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				System.Action arg2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 4);
				// Both callbacks are converted independently. The C# method receives two separate
				// delegates and may invoke either one, so the script should not assume both will
				// run.
				System.Action arg3 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 5);
				obj.ShowConfirm(arg0, arg1, arg2, arg3, null, null);
				return 0;
			}
			else if (count == 6)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				System.Action arg2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 4);
				System.Action arg3 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 5);
				// For example, mgr:ShowConfirm("t", "m", f, g, "ok") gives count 6 and becomes
				// ShowConfirm("t", "m", f, g, "ok", null). The last string stays null.
				string arg4 = ToLua.CheckString(L, 6);
				obj.ShowConfirm(arg0, arg1, arg2, arg3, arg4, null);
				return 0;
			}
			else if (count == 7)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				System.Action arg2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 4);
				System.Action arg3 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 5);
				string arg4 = ToLua.CheckString(L, 6);
				string arg5 = ToLua.CheckString(L, 7);
				obj.ShowConfirm(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else
			{
				// Counts below 3 or above 7 are rejected. In particular, a confirm call needs both
				// strings even when no callback is given.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.PopupManager.ShowConfirm");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseConfirm(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
			// Closing takes no arguments beyond the instance. What it does when nothing is open is
			// decided inside PopupManager, not here.
			obj.CloseConfirm();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowHelp(IntPtr L)
	{
		try
		{
			// ShowHelp accepts 2 or 3 values. It differs from most callbacks in this class because
			// the wrapper does not fill in a default itself.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// With two values, ShowHelp is called with a single string. The missing second
				// value is then supplied by the C# method's own optional parameter or overload,
				// not by this wrapper.
				obj.ShowHelp(arg0);
				return 0;
			}
			else if (count == 3)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				// With three values, both strings are forwarded unchanged.
				obj.ShowHelp(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.PopupManager.ShowHelp");
			}
		}
		catch (Exception e)
		{
			// Reached on any exception thrown while reading arguments or inside ShowHelp.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseHelp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
			// Like the other Close callbacks, this one accepts only the instance and returns
			// nothing to Lua.
			obj.CloseHelp();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowNumberSelector(IntPtr L)
	{
		try
		{
			// ShowNumberSelector accepts 2 to 10 values. The UnityAction<int> at index 2 is
			// required and every later value is optional, filled in order: three ints with
			// defaults 0, 0 and 999, three strings defaulting to null, an int defaulting to 0 and
			// a System.Action defaulting to null.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				UnityEngine.Events.UnityAction<int> arg0 = (UnityEngine.Events.UnityAction<int>)ToLua.CheckDelegate<UnityEngine.Events.UnityAction<int>>(L, 2);
				// For example, mgr:ShowNumberSelector(cb) becomes ShowNumberSelector(cb, 0, 0,
				// 999, null, null, null, 0, null).
				obj.ShowNumberSelector(arg0, (int)(0), (int)(0), (int)(999), null, null, null, (int)(0), null);
				return 0;
			}
			else if (count == 3)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				UnityEngine.Events.UnityAction<int> arg0 = (UnityEngine.Events.UnityAction<int>)ToLua.CheckDelegate<UnityEngine.Events.UnityAction<int>>(L, 2);
				// Lua numbers arrive as double and the cast to int drops the fractional part
				// toward zero, so 2.7 becomes 2 and -2.7 becomes -2. Callers should pass whole
				// numbers.
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				obj.ShowNumberSelector(arg0, arg1, (int)(0), (int)(999), null, null, null, (int)(0), null);
				return 0;
			}
			else if (count == 4)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				UnityEngine.Events.UnityAction<int> arg0 = (UnityEngine.Events.UnityAction<int>)ToLua.CheckDelegate<UnityEngine.Events.UnityAction<int>>(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				// With four values, the first two ints come from the script and the third keeps
				// the default 999. For example, mgr:ShowNumberSelector(cb, 5, 1) becomes
				// ShowNumberSelector(cb, 5, 1, 999, null, null, null, 0, null).
				obj.ShowNumberSelector(arg0, arg1, arg2, (int)(999), null, null, null, (int)(0), null);
				return 0;
			}
			else if (count == 5)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				UnityEngine.Events.UnityAction<int> arg0 = (UnityEngine.Events.UnityAction<int>)ToLua.CheckDelegate<UnityEngine.Events.UnityAction<int>>(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
				obj.ShowNumberSelector(arg0, arg1, arg2, arg3, null, null, null, (int)(0), null);
				return 0;
			}
			else if (count == 6)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				UnityEngine.Events.UnityAction<int> arg0 = (UnityEngine.Events.UnityAction<int>)ToLua.CheckDelegate<UnityEngine.Events.UnityAction<int>>(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
				// From six values on, the strings at indexes 6 to 8 are read one by one. Because
				// arguments are positional, the script must pass all three ints before it can give
				// any of these strings.
				string arg4 = ToLua.CheckString(L, 6);
				obj.ShowNumberSelector(arg0, arg1, arg2, arg3, arg4, null, null, (int)(0), null);
				return 0;
			}
			else if (count == 7)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				UnityEngine.Events.UnityAction<int> arg0 = (UnityEngine.Events.UnityAction<int>)ToLua.CheckDelegate<UnityEngine.Events.UnityAction<int>>(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
				string arg4 = ToLua.CheckString(L, 6);
				string arg5 = ToLua.CheckString(L, 7);
				obj.ShowNumberSelector(arg0, arg1, arg2, arg3, arg4, arg5, null, (int)(0), null);
				return 0;
			}
			else if (count == 8)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				UnityEngine.Events.UnityAction<int> arg0 = (UnityEngine.Events.UnityAction<int>)ToLua.CheckDelegate<UnityEngine.Events.UnityAction<int>>(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
				string arg4 = ToLua.CheckString(L, 6);
				string arg5 = ToLua.CheckString(L, 7);
				string arg6 = ToLua.CheckString(L, 8);
				obj.ShowNumberSelector(arg0, arg1, arg2, arg3, arg4, arg5, arg6, (int)(0), null);
				return 0;
			}
			else if (count == 9)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				UnityEngine.Events.UnityAction<int> arg0 = (UnityEngine.Events.UnityAction<int>)ToLua.CheckDelegate<UnityEngine.Events.UnityAction<int>>(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
				string arg4 = ToLua.CheckString(L, 6);
				string arg5 = ToLua.CheckString(L, 7);
				string arg6 = ToLua.CheckString(L, 8);
				// The value at index 9 is the fourth int parameter. Like the others it is
				// truncated from a Lua number, and it defaults to 0 when fewer than nine values
				// are passed.
				int arg7 = (int)LuaDLL.luaL_checknumber(L, 9);
				obj.ShowNumberSelector(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, null);
				return 0;
			}
			else if (count == 10)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				UnityEngine.Events.UnityAction<int> arg0 = (UnityEngine.Events.UnityAction<int>)ToLua.CheckDelegate<UnityEngine.Events.UnityAction<int>>(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
				string arg4 = ToLua.CheckString(L, 6);
				string arg5 = ToLua.CheckString(L, 7);
				string arg6 = ToLua.CheckString(L, 8);
				int arg7 = (int)LuaDLL.luaL_checknumber(L, 9);
				// Only the full ten-value call can supply this System.Action. Every shorter form
				// passes null for it.
				System.Action arg8 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 10);
				obj.ShowNumberSelector(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
				return 0;
			}
			else
			{
				// Counts below 2 or above 10 end here. A call with only the instance, and no
				// UnityAction<int>, is rejected.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.PopupManager.ShowNumberSelector");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseNumberSelector(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
			// Accepts only the instance. The selector's callbacks are not called from this
			// wrapper.
			obj.CloseNumberSelector();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowProgressPanel(IntPtr L)
	{
		try
		{
			// ShowProgressPanel accepts 2 to 7 values. The first string is required, then come an
			// optional string, an IProgressUnit, a bool defaulting to true, a float defaulting to
			// 0 and a string defaulting to null.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// For example, mgr:ShowProgressPanel("id") becomes ShowProgressPanel("id", null,
				// null, true, 0, null).
				obj.ShowProgressPanel(arg0, null, null, true, (float)(0), null);
				return 0;
			}
			else if (count == 3)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				obj.ShowProgressPanel(arg0, arg1, null, true, (float)(0), null);
				return 0;
			}
			else if (count == 4)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				// CheckObject requires the value at index 4 to be an object exposed as
				// TordeZo.IProgressUnit. A value of any other type raises an error before the
				// panel is shown.
				TordeZo.IProgressUnit arg2 = (TordeZo.IProgressUnit)ToLua.CheckObject<TordeZo.IProgressUnit>(L, 4);
				obj.ShowProgressPanel(arg0, arg1, arg2, true, (float)(0), null);
				return 0;
			}
			else if (count == 5)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				TordeZo.IProgressUnit arg2 = (TordeZo.IProgressUnit)ToLua.CheckObject<TordeZo.IProgressUnit>(L, 4);
				// The bool is read with luaL_checkboolean, so the script must pass an actual
				// boolean and not rely on the truthiness of some other value.
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				obj.ShowProgressPanel(arg0, arg1, arg2, arg3, (float)(0), null);
				return 0;
			}
			else if (count == 6)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				TordeZo.IProgressUnit arg2 = (TordeZo.IProgressUnit)ToLua.CheckObject<TordeZo.IProgressUnit>(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				// The Lua number is narrowed from double to float. Very precise values lose
				// digits, but whole numbers in the usual ranges pass through unchanged.
				float arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
				obj.ShowProgressPanel(arg0, arg1, arg2, arg3, arg4, null);
				return 0;
			}
			else if (count == 7)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				TordeZo.IProgressUnit arg2 = (TordeZo.IProgressUnit)ToLua.CheckObject<TordeZo.IProgressUnit>(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				float arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
				string arg5 = ToLua.CheckString(L, 7);
				// The seven-value form forwards every argument, and it is the only way to give a
				// non-null final string.
				obj.ShowProgressPanel(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.PopupManager.ShowProgressPanel");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseProgressPanel(IntPtr L)
	{
		try
		{
			// CloseProgressPanel needs at least one string after the instance. A bare
			// mgr:CloseProgressPanel() reaches the error branch, while CloseProgress with no
			// arguments is accepted.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// With one string, the second argument is passed as null.
				obj.CloseProgressPanel(arg0, null);
				return 0;
			}
			else if (count == 3)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				// Both strings are forwarded as given.
				obj.CloseProgressPanel(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.PopupManager.CloseProgressPanel");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowProgress(IntPtr L)
	{
		try
		{
			// ShowProgress takes the same optional tail as ShowProgressPanel but without the
			// leading required string, so the instance alone is enough. Its defaults are null,
			// null, true, 0 and null.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				// For example, a bare mgr:ShowProgress() becomes ShowProgress(null, null, true, 0,
				// null).
				obj.ShowProgress(null, null, true, (float)(0), null);
				return 0;
			}
			else if (count == 2)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				obj.ShowProgress(arg0, null, true, (float)(0), null);
				return 0;
			}
			else if (count == 3)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				TordeZo.IProgressUnit arg1 = (TordeZo.IProgressUnit)ToLua.CheckObject<TordeZo.IProgressUnit>(L, 3);
				obj.ShowProgress(arg0, arg1, true, (float)(0), null);
				return 0;
			}
			else if (count == 4)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				TordeZo.IProgressUnit arg1 = (TordeZo.IProgressUnit)ToLua.CheckObject<TordeZo.IProgressUnit>(L, 3);
				// As in ShowProgressPanel, the bool at index 4 must be a real boolean, and it
				// keeps the default true only when the script stops before this index.
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				obj.ShowProgress(arg0, arg1, arg2, (float)(0), null);
				return 0;
			}
			else if (count == 5)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				TordeZo.IProgressUnit arg1 = (TordeZo.IProgressUnit)ToLua.CheckObject<TordeZo.IProgressUnit>(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				// The float is read only when five or more values are passed, and otherwise it is
				// 0.
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
				obj.ShowProgress(arg0, arg1, arg2, arg3, null);
				return 0;
			}
			else if (count == 6)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				TordeZo.IProgressUnit arg1 = (TordeZo.IProgressUnit)ToLua.CheckObject<TordeZo.IProgressUnit>(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
				string arg4 = ToLua.CheckString(L, 6);
				// The full form forwards every value, and only it can supply the trailing string.
				obj.ShowProgress(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.PopupManager.ShowProgress");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseProgress(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// With only the instance, CloseProgress receives null. This mirrors the null default
			// that ShowProgress uses for its first string when none is given.
			if (count == 1)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				obj.CloseProgress(null);
				return 0;
			}
			else if (count == 2)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// With one string, that string is forwarded unchanged.
				obj.CloseProgress(arg0);
				return 0;
			}
			else
			{
				// Two or more extra arguments end here.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.PopupManager.CloseProgress");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowLoadingPanel(IntPtr L)
	{
		try
		{
			// ShowLoadingPanel has the same shape as ShowProgressPanel and uses the same defaults,
			// including 0 for the float.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// For example, mgr:ShowLoadingPanel("id") becomes ShowLoadingPanel("id", null,
				// null, true, 0, null).
				obj.ShowLoadingPanel(arg0, null, null, true, (float)(0), null);
				return 0;
			}
			else if (count == 3)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				obj.ShowLoadingPanel(arg0, arg1, null, true, (float)(0), null);
				return 0;
			}
			else if (count == 4)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				// The value at index 4 must be a TordeZo.IProgressUnit, exactly as in the
				// progress-panel callback.
				TordeZo.IProgressUnit arg2 = (TordeZo.IProgressUnit)ToLua.CheckObject<TordeZo.IProgressUnit>(L, 4);
				obj.ShowLoadingPanel(arg0, arg1, arg2, true, (float)(0), null);
				return 0;
			}
			else if (count == 5)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				TordeZo.IProgressUnit arg2 = (TordeZo.IProgressUnit)ToLua.CheckObject<TordeZo.IProgressUnit>(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				obj.ShowLoadingPanel(arg0, arg1, arg2, arg3, (float)(0), null);
				return 0;
			}
			else if (count == 6)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				TordeZo.IProgressUnit arg2 = (TordeZo.IProgressUnit)ToLua.CheckObject<TordeZo.IProgressUnit>(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				// The float comes from the script here and is narrowed from double, and the
				// trailing string stays null.
				float arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
				obj.ShowLoadingPanel(arg0, arg1, arg2, arg3, arg4, null);
				return 0;
			}
			else if (count == 7)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				TordeZo.IProgressUnit arg2 = (TordeZo.IProgressUnit)ToLua.CheckObject<TordeZo.IProgressUnit>(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				float arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
				string arg5 = ToLua.CheckString(L, 7);
				// All seven values are forwarded. Beyond the instance, this callback adds nothing
				// to the call.
				obj.ShowLoadingPanel(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.PopupManager.ShowLoadingPanel");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseLoadingPanel(IntPtr L)
	{
		try
		{
			// At least one string is required after the instance. A count of 1 is rejected, unlike
			// CloseLoading.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				obj.CloseLoadingPanel(arg0, null);
				return 0;
			}
			else if (count == 3)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				// Both strings are forwarded. With a count of 2 the second one is null.
				obj.CloseLoadingPanel(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.PopupManager.CloseLoadingPanel");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowLoading(IntPtr L)
	{
		try
		{
			// ShowLoading mirrors ShowProgress in its argument layout, but its float default is 1,
			// whereas ShowProgress, ShowProgressPanel and ShowLoadingPanel all use 0.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				// For example, a bare mgr:ShowLoading() becomes ShowLoading(null, null, true, 1,
				// null).
				obj.ShowLoading(null, null, true, (float)(1), null);
				return 0;
			}
			else if (count == 2)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				obj.ShowLoading(arg0, null, true, (float)(1), null);
				return 0;
			}
			else if (count == 3)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				TordeZo.IProgressUnit arg1 = (TordeZo.IProgressUnit)ToLua.CheckObject<TordeZo.IProgressUnit>(L, 3);
				obj.ShowLoading(arg0, arg1, true, (float)(1), null);
				return 0;
			}
			else if (count == 4)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				TordeZo.IProgressUnit arg1 = (TordeZo.IProgressUnit)ToLua.CheckObject<TordeZo.IProgressUnit>(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				// With four values the bool comes from the script, and the float still defaults to
				// 1.
				obj.ShowLoading(arg0, arg1, arg2, (float)(1), null);
				return 0;
			}
			else if (count == 5)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				TordeZo.IProgressUnit arg1 = (TordeZo.IProgressUnit)ToLua.CheckObject<TordeZo.IProgressUnit>(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
				obj.ShowLoading(arg0, arg1, arg2, arg3, null);
				return 0;
			}
			else if (count == 6)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				TordeZo.IProgressUnit arg1 = (TordeZo.IProgressUnit)ToLua.CheckObject<TordeZo.IProgressUnit>(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
				string arg4 = ToLua.CheckString(L, 6);
				// The full six-value form is the only one that supplies the trailing string.
				obj.ShowLoading(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.PopupManager.ShowLoading");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseLoading(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				// With only the instance, CloseLoading receives null.
				obj.CloseLoading(null);
				return 0;
			}
			else if (count == 2)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				obj.CloseLoading(arg0);
				return 0;
			}
			else
			{
				// More than one extra argument is rejected.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.PopupManager.CloseLoading");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowMask(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// ShowMask does not fill in defaults. Each count calls a different form of the C#
			// method, and anything left out is decided by PopupManager's own optional parameters
			// or overloads.
			if (count == 1)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				// With only the instance, ShowMask is called with no arguments at all.
				obj.ShowMask();
				return 0;
			}
			else if (count == 2)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				// With one extra value, the number is narrowed to float and passed alone.
				float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
				obj.ShowMask(arg0);
				return 0;
			}
			else if (count == 3)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
				// With two extra values, the second must be a real boolean and not just a truthy
				// value.
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				obj.ShowMask(arg0, arg1);
				return 0;
			}
			else
			{
				// Three or more extra arguments are rejected.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.PopupManager.ShowMask");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseMask(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
			// Accepts only the instance.
			obj.CloseMask();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowToast(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// ShowToast requires a string, then takes an optional UnityAction and an optional
			// float. The float defaults to 4 when the script passes fewer than four values.
			if (count == 2)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// For example, mgr:ShowToast("hi") becomes ShowToast("hi", null, 4).
				obj.ShowToast(arg0, null, (float)(4));
				return 0;
			}
			else if (count == 3)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// The Lua function is converted into a UnityAction that the C# side can invoke
				// later.
				UnityEngine.Events.UnityAction arg1 = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
				obj.ShowToast(arg0, arg1, (float)(4));
				return 0;
			}
			else if (count == 4)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				UnityEngine.Events.UnityAction arg1 = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
				// Passing the float also requires passing the UnityAction before it, because the
				// slots are positional.
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				obj.ShowToast(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.PopupManager.ShowToast");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseToast(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
			// Accepts only the instance.
			obj.CloseToast();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowNotice(IntPtr L)
	{
		try
		{
			// ShowNotice takes exactly one string after the instance. It has no optional forms, so
			// any other count raises an error.
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.ShowNotice(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseNotice(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
			// Accepts only the instance.
			obj.CloseNotice();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowTips(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// ShowTips requires one string. The optional values that follow are a string
			// defaulting to null and two floats with defaults 600 and 2.
			if (count == 2)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// For example, mgr:ShowTips("t") becomes ShowTips("t", null, 600, 2).
				obj.ShowTips(arg0, null, (float)(600), (float)(2));
				return 0;
			}
			else if (count == 3)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				obj.ShowTips(arg0, arg1, (float)(600), (float)(2));
				return 0;
			}
			else if (count == 4)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				// With four values, the first float comes from the script and the second stays 2.
				obj.ShowTips(arg0, arg1, arg2, (float)(2));
				return 0;
			}
			else if (count == 5)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
				// The full form replaces both float defaults.
				obj.ShowTips(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.PopupManager.ShowTips");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowMenu(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// ShowMenu accepts 3 to 5 values. The GameObject and the list are required, and they
			// are followed by an optional float defaulting to 400 and an optional string
			// defaulting to "Auto".
			if (count == 3)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
				// The generic list is read through the non-generic CheckObject with an explicit
				// type, so the value at index 3 has to be an object of exactly List<TordeZo.IData>
				// type as seen by ToLua.
				System.Collections.Generic.List<TordeZo.IData> arg1 = (System.Collections.Generic.List<TordeZo.IData>)ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.List<TordeZo.IData>));
				// For example, mgr:ShowMenu(go, list) becomes ShowMenu(go, list, 400, "Auto").
				obj.ShowMenu(arg0, arg1, (float)(400), "Auto");
				return 0;
			}
			else if (count == 4)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
				System.Collections.Generic.List<TordeZo.IData> arg1 = (System.Collections.Generic.List<TordeZo.IData>)ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.List<TordeZo.IData>));
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				// The float comes from the script, and the string still defaults to "Auto".
				obj.ShowMenu(arg0, arg1, arg2, "Auto");
				return 0;
			}
			else if (count == 5)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
				System.Collections.Generic.List<TordeZo.IData> arg1 = (System.Collections.Generic.List<TordeZo.IData>)ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.List<TordeZo.IData>));
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				string arg3 = ToLua.CheckString(L, 5);
				// The five-value form replaces both defaults.
				obj.ShowMenu(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.PopupManager.ShowMenu");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseMenu(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
			// Accepts only the instance.
			obj.CloseMenu();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowMicphone(IntPtr L)
	{
		try
		{
			// ShowMicphone takes an optional System.Action and passes null when the script gives
			// only the instance.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				obj.ShowMicphone(null);
				return 0;
			}
			else if (count == 2)
			{
				VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
				System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
				// The Lua function is converted to a System.Action before the call, so a value
				// that is not a function raises an error before ShowMicphone runs.
				obj.ShowMicphone(arg0);
				return 0;
			}
			else
			{
				// Two or more extra arguments are rejected.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.PopupManager.ShowMicphone");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseMicphone(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.PopupManager obj = (VelbeRex.CYTERIA.PopupManager)ToLua.CheckObject<VelbeRex.CYTERIA.PopupManager>(L, 1);
			// Accepts only the instance, like every other Close callback in this class.
			obj.CloseMicphone();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
