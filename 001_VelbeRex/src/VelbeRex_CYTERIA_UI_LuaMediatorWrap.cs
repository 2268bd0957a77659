/*
 * Makes LuaMediator, a ViewMediator subclass, constructible and callable from Lua. Register maps
 * Lua names to the static wrappers below. Each method wrapper checks the exact argument count,
 * reads self from slot 1, calls the C# member and pushes at most one result, and toluaL_exception
 * turns any C# exception into a Lua error. New chooses among four constructors by argument count
 * and slot types. Layer and Name are static, read-only values shared by all mediators.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_UI_LuaMediatorWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VelbeRex.CYTERIA.UI.LuaMediator), typeof(TordeZo.ViewMediator), null);
		L.RegFunction("BindMediator", BindMediator);
		L.RegFunction("HandleNotification", HandleNotification);
		L.RegFunction("OnDestroy", OnDestroy);
		L.RegFunction("OnDisable", OnDisable);
		L.RegFunction("OnEnable", OnEnable);
		L.RegFunction("ListNotifications", ListNotifications);
		L.RegFunction("RequireList", RequireList);
		L.RegFunction("SetState", SetState);
		L.RegFunction("Start", Start);
		L.RegFunction("New", _CreateVelbeRex_CYTERIA_UI_LuaMediator);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Layer", get_Layer, null);
		L.RegVar("Name", get_Name, null);
		L.RegVar("preloadScene", get_preloadScene, null);
		// EndClass closes the table opened by BeginClass, so every RegFunction and RegVar call has
		// to sit between the two.
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BindMediator(IntPtr L)
	{
		try
		{
			// Three slots are expected: the mediator, a string and a GameObject. The string
			// returned by BindMediator is the single value handed back to Lua.
			ToLua.CheckArgsCount(L, 3);
			VelbeRex.CYTERIA.UI.LuaMediator obj = (VelbeRex.CYTERIA.UI.LuaMediator)ToLua.CheckObject<VelbeRex.CYTERIA.UI.LuaMediator>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 3);
			string o = obj.BindMediator(arg0, arg1);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HandleNotification(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.LuaMediator obj = (VelbeRex.CYTERIA.UI.LuaMediator)ToLua.CheckObject<VelbeRex.CYTERIA.UI.LuaMediator>(L, 1);
			// The second slot is checked against the INotification interface type before being
			// forwarded.
			TordeZo.INotification arg0 = (TordeZo.INotification)ToLua.CheckObject<TordeZo.INotification>(L, 2);
			obj.HandleNotification(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDestroy(IntPtr L)
	{
		try
		{
			// These lifecycle wrappers take only self and run the member straight from Lua. They
			// return 0 because nothing is pushed.
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.LuaMediator obj = (VelbeRex.CYTERIA.UI.LuaMediator)ToLua.CheckObject<VelbeRex.CYTERIA.UI.LuaMediator>(L, 1);
			obj.OnDestroy();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDisable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.LuaMediator obj = (VelbeRex.CYTERIA.UI.LuaMediator)ToLua.CheckObject<VelbeRex.CYTERIA.UI.LuaMediator>(L, 1);
			obj.OnDisable();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEnable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.LuaMediator obj = (VelbeRex.CYTERIA.UI.LuaMediator)ToLua.CheckObject<VelbeRex.CYTERIA.UI.LuaMediator>(L, 1);
			obj.OnEnable();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ListNotifications(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.LuaMediator obj = (VelbeRex.CYTERIA.UI.LuaMediator)ToLua.CheckObject<VelbeRex.CYTERIA.UI.LuaMediator>(L, 1);
			// The list is pushed with PushObject, so Lua receives the C# IList object itself
			// rather than a Lua table copy.
			System.Collections.Generic.IList<string> o = obj.ListNotifications();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequireList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.LuaMediator obj = (VelbeRex.CYTERIA.UI.LuaMediator)ToLua.CheckObject<VelbeRex.CYTERIA.UI.LuaMediator>(L, 1);
			// RequireList follows the same path and returns the ResourceItem list to Lua as a C#
			// object.
			System.Collections.Generic.IList<TordeZo.ResourceItem> o = obj.RequireList();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.LuaMediator obj = (VelbeRex.CYTERIA.UI.LuaMediator)ToLua.CheckObject<VelbeRex.CYTERIA.UI.LuaMediator>(L, 1);
			TordeZo.ViewState arg0 = (TordeZo.ViewState)ToLua.CheckObject<TordeZo.ViewState>(L, 2);
			obj.SetState(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Start(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.LuaMediator obj = (VelbeRex.CYTERIA.UI.LuaMediator)ToLua.CheckObject<VelbeRex.CYTERIA.UI.LuaMediator>(L, 1);
			obj.Start();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateVelbeRex_CYTERIA_UI_LuaMediator(IntPtr L)
	{
		try
		{
			// An overload is picked first by the number of stack values and then by the type in
			// each slot. Branches are tested in order and the first match wins.
			int count = LuaDLL.lua_gettop(L);

			// Example: New("main", "panel") puts two values on the stack, both strings, so this
			// branch runs the two-string constructor.
			if (count == 2 && TypeChecker.CheckTypes<string>(L, 1) && TypeChecker.CheckTypes<string>(L, 2))
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				VelbeRex.CYTERIA.UI.LuaMediator o = new VelbeRex.CYTERIA.UI.LuaMediator(arg0, arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string>(L, 1) && TypeChecker.CheckTypes<UnityEngine.GameObject>(L, 2))
			{
				// This branch is reached when slot 2 holds a GameObject instead of a string, as in
				// New("main", go), because the string test above failed.
				string arg0 = ToLua.CheckString(L, 1);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
				VelbeRex.CYTERIA.UI.LuaMediator o = new VelbeRex.CYTERIA.UI.LuaMediator(arg0, arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<string>(L, 1) && TypeChecker.CheckTypes<string>(L, 2) && TypeChecker.CheckTypes<int>(L, 3))
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				// The Lua number is cast to int and truncated toward zero, so 2.9 becomes 2.
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
				VelbeRex.CYTERIA.UI.LuaMediator o = new VelbeRex.CYTERIA.UI.LuaMediator(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<string>(L, 1) && TypeChecker.CheckTypes<UnityEngine.GameObject>(L, 2) && TypeChecker.CheckTypes<int>(L, 3))
			{
				string arg0 = ToLua.CheckString(L, 1);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
				VelbeRex.CYTERIA.UI.LuaMediator o = new VelbeRex.CYTERIA.UI.LuaMediator(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Any other count, such as one or four values, or a slot of another type, ends
				// here with a Lua error that names the constructor.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: VelbeRex.CYTERIA.UI.LuaMediator.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Layer(IntPtr L)
	{
		try
		{
			// Layer and Name are static, so no object is read from the stack, and both are exposed
			// without setters.
			LuaDLL.lua_pushinteger(L, VelbeRex.CYTERIA.UI.LuaMediator.Layer);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Name(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.UI.LuaMediator.Name);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_preloadScene(IntPtr L)
	{
		object o = null;

		try
		{
			// Unlike Layer and Name, preloadScene is an instance member and needs self in slot 1.
			// With a nil self the member access throws, and the catch reports it as an index on
			// nil.
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.LuaMediator obj = (VelbeRex.CYTERIA.UI.LuaMediator)o;
			string ret = obj.preloadScene;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index preloadScene on a nil value");
		}
	}
}
