/*
 * Makes a UI manager available to Lua. Register binds names to static callbacks. Each callback
 * picks an overload of the matching UIManager method from how many values are on the Lua stack,
 * fills in any trailing arguments left off, calls the method and pushes the result if there is
 * one. Position 1 is the manager instance for every method except MakeMediatorName, which is
 * static, and New, which builds a fresh manager from no arguments. Every callback catches C#
 * exceptions and raises them as Lua errors.
 */
using System;
using LuaInterface;

public class TordeZo_UIManagerWrap
{
	/// <summary>
	/// Registers UIManager with Manager&lt;UIManager&gt; as its base type and maps New to the
	/// constructor callback, so Lua creates one with UIManager.New().
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TordeZo.UIManager), typeof(TordeZo.Manager<TordeZo.UIManager>), null);
		L.RegFunction("Close", Close);
		L.RegFunction("CloseAll", CloseAll);
		L.RegFunction("DestroyMediator", DestroyMediator);
		L.RegFunction("GetParent", GetParent);
		L.RegFunction("CountChilds", CountChilds);
		L.RegFunction("GetChilds", GetChilds);
		L.RegFunction("CloseChilds", CloseChilds);
		L.RegFunction("GetMediator", GetMediator);
		L.RegFunction("BackMonopoly", BackMonopoly);
		L.RegFunction("PeekMonopoly", PeekMonopoly);
		L.RegFunction("AddEffect", AddEffect);
		L.RegFunction("RemoveEffect", RemoveEffect);
		L.RegFunction("ShowSprite", ShowSprite);
		L.RegFunction("MakeMediatorName", MakeMediatorName);
		L.RegFunction("New", _CreateTordeZo_UIManager);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Dispatch is by count alone. Each extra value fills the next parameter, and the remaining
	/// parameters take the defaults true, null, null and false in that order. For example,
	/// mgr:Close("A", false) has count 3 and becomes Close("A", false, null, null, false). Types
	/// are not pre-tested, so a wrong type makes a Check call throw.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Close(IntPtr L)
	{
		try
		{
			// The count includes the manager, so 2 means one script argument.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				TordeZo.UIManager obj = (TordeZo.UIManager)ToLua.CheckObject<TordeZo.UIManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				obj.Close(arg0, true, null, null, false);
				return 0;
			}
			else if (count == 3)
			{
				TordeZo.UIManager obj = (TordeZo.UIManager)ToLua.CheckObject<TordeZo.UIManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				obj.Close(arg0, arg1, null, null, false);
				return 0;
			}
			else if (count == 4)
			{
				TordeZo.UIManager obj = (TordeZo.UIManager)ToLua.CheckObject<TordeZo.UIManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				obj.Close(arg0, arg1, arg2, null, false);
				return 0;
			}
			else if (count == 5)
			{
				TordeZo.UIManager obj = (TordeZo.UIManager)ToLua.CheckObject<TordeZo.UIManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				System.Action arg3 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 5);
				obj.Close(arg0, arg1, arg2, arg3, false);
				return 0;
			}
			else if (count == 6)
			{
				TordeZo.UIManager obj = (TordeZo.UIManager)ToLua.CheckObject<TordeZo.UIManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				System.Action arg3 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 5);
				bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
				obj.Close(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				// Counts below 2 or above 6 end here with a Lua error that names the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.UIManager.Close");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Follows the same pattern starting from the manager alone, with defaults of true, null and
	/// null. For example, mgr:CloseAll() calls CloseAll(true, null, null).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseAll(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				TordeZo.UIManager obj = (TordeZo.UIManager)ToLua.CheckObject<TordeZo.UIManager>(L, 1);
				obj.CloseAll(true, null, null);
				return 0;
			}
			else if (count == 2)
			{
				TordeZo.UIManager obj = (TordeZo.UIManager)ToLua.CheckObject<TordeZo.UIManager>(L, 1);
				bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
				obj.CloseAll(arg0, null, null);
				return 0;
			}
			else if (count == 3)
			{
				TordeZo.UIManager obj = (TordeZo.UIManager)ToLua.CheckObject<TordeZo.UIManager>(L, 1);
				bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
				System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
				obj.CloseAll(arg0, arg1, null);
				return 0;
			}
			else if (count == 4)
			{
				TordeZo.UIManager obj = (TordeZo.UIManager)ToLua.CheckObject<TordeZo.UIManager>(L, 1);
				bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
				System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
				string[] arg2 = ToLua.ToStringArray(L, 4);
				obj.CloseAll(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.UIManager.CloseAll");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// With two values the second name defaults to null. A third value must be a string or
	/// CheckString raises an error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyMediator(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				TordeZo.UIManager obj = (TordeZo.UIManager)ToLua.CheckObject<TordeZo.UIManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				obj.DestroyMediator(arg0, null);
				return 0;
			}
			else if (count == 3)
			{
				TordeZo.UIManager obj = (TordeZo.UIManager)ToLua.CheckObject<TordeZo.UIManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				obj.DestroyMediator(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.UIManager.DestroyMediator");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Requires exactly two values. The string result is pushed with lua_pushstring and the
	/// callback returns 1 for it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetParent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.UIManager obj = (TordeZo.UIManager)ToLua.CheckObject<TordeZo.UIManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string o = obj.GetParent(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the count as a Lua integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CountChilds(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.UIManager obj = (TordeZo.UIManager)ToLua.CheckObject<TordeZo.UIManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			int o = obj.CountChilds(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The List&lt;string&gt; is pushed with PushObject, so Lua receives the C# list object rather
	/// than a Lua table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChilds(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.UIManager obj = (TordeZo.UIManager)ToLua.CheckObject<TordeZo.UIManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			System.Collections.Generic.List<string> o = obj.GetChilds(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Counts 2 and 3 fill the trailing arguments with true and null. At count 4, the fourth value
	/// is checked against ICollection&lt;string&gt; using the CheckObject overload that takes a
	/// Type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseChilds(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				TordeZo.UIManager obj = (TordeZo.UIManager)ToLua.CheckObject<TordeZo.UIManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				obj.CloseChilds(arg0, true, null);
				return 0;
			}
			else if (count == 3)
			{
				TordeZo.UIManager obj = (TordeZo.UIManager)ToLua.CheckObject<TordeZo.UIManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				obj.CloseChilds(arg0, arg1, null);
				return 0;
			}
			else if (count == 4)
			{
				TordeZo.UIManager obj = (TordeZo.UIManager)ToLua.CheckObject<TordeZo.UIManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				System.Collections.Generic.ICollection<string> arg2 = (System.Collections.Generic.ICollection<string>)ToLua.CheckObject(L, 4, typeof(System.Collections.Generic.ICollection<string>));
				obj.CloseChilds(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.UIManager.CloseChilds");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The second string defaults to null when only the manager and one string are given. The
	/// IViewMediator result is pushed with PushObject, and the callback returns 1 whether or not it
	/// is null.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMediator(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				TordeZo.UIManager obj = (TordeZo.UIManager)ToLua.CheckObject<TordeZo.UIManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				TordeZo.IViewMediator o = obj.GetMediator(arg0, null);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3)
			{
				TordeZo.UIManager obj = (TordeZo.UIManager)ToLua.CheckObject<TordeZo.UIManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				TordeZo.IViewMediator o = obj.GetMediator(arg0, arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.UIManager.GetMediator");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Accepts one to three values. An omitted Action becomes null and an omitted boolean becomes
	/// false, so mgr:BackMonopoly() calls BackMonopoly(null, false).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BackMonopoly(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				TordeZo.UIManager obj = (TordeZo.UIManager)ToLua.CheckObject<TordeZo.UIManager>(L, 1);
				obj.BackMonopoly(null, false);
				return 0;
			}
			else if (count == 2)
			{
				TordeZo.UIManager obj = (TordeZo.UIManager)ToLua.CheckObject<TordeZo.UIManager>(L, 1);
				System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
				obj.BackMonopoly(arg0, false);
				return 0;
			}
			else if (count == 3)
			{
				TordeZo.UIManager obj = (TordeZo.UIManager)ToLua.CheckObject<TordeZo.UIManager>(L, 1);
				System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				obj.BackMonopoly(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.UIManager.BackMonopoly");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// With only the manager, PeekMonopoly is called with no argument. One more value is read as a
	/// number and truncated toward zero by the int cast, so 1.9 becomes 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PeekMonopoly(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				TordeZo.UIManager obj = (TordeZo.UIManager)ToLua.CheckObject<TordeZo.UIManager>(L, 1);
				string o = obj.PeekMonopoly();
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 2)
			{
				TordeZo.UIManager obj = (TordeZo.UIManager)ToLua.CheckObject<TordeZo.UIManager>(L, 1);
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				string o = obj.PeekMonopoly(arg0);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.UIManager.PeekMonopoly");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Requires exactly three values: the manager, a GameObject at position 2 and a string at
	/// position 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			TordeZo.UIManager obj = (TordeZo.UIManager)ToLua.CheckObject<TordeZo.UIManager>(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.AddEffect(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Requires the manager and a GameObject, and nothing is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.UIManager obj = (TordeZo.UIManager)ToLua.CheckObject<TordeZo.UIManager>(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
			obj.RemoveEffect(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// With three values the trailing boolean defaults to true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowSprite(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				TordeZo.UIManager obj = (TordeZo.UIManager)ToLua.CheckObject<TordeZo.UIManager>(L, 1);
				UnityEngine.UI.Image arg0 = (UnityEngine.UI.Image)ToLua.CheckObject<UnityEngine.UI.Image>(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				obj.ShowSprite(arg0, arg1, true);
				return 0;
			}
			else if (count == 4)
			{
				TordeZo.UIManager obj = (TordeZo.UIManager)ToLua.CheckObject<TordeZo.UIManager>(L, 1);
				UnityEngine.UI.Image arg0 = (UnityEngine.UI.Image)ToLua.CheckObject<UnityEngine.UI.Image>(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				obj.ShowSprite(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.UIManager.ShowSprite");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static, so no instance is read and position 1 is already the first string; Lua calls it with
	/// dot syntax. A lone string gives MakeMediatorName(s, null), and two strings are passed
	/// through as given.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MakeMediatorName(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string o = TordeZo.UIManager.MakeMediatorName(arg0, null);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				string o = TordeZo.UIManager.MakeMediatorName(arg0, arg1);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.UIManager.MakeMediatorName");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs UIManager.New(). Any argument at all is rejected, and the new manager is pushed as the
	/// single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTordeZo_UIManager(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				TordeZo.UIManager o = new TordeZo.UIManager();
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.UIManager.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
