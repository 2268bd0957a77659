/*
 * Makes ResourceManager callable from a Lua state through tolua. Register builds the Lua class
 * table with Manager<ResourceManager> as its parent and binds each Lua-visible name to a static
 * callback here. Each callback reads its arguments from the Lua stack, where slot 1 is the
 * instance for method calls. It then picks an overload by argument count, and for Get also by
 * runtime type checks, calls the C# method and pushes any result. It returns the number of values
 * it pushed. C# exceptions are turned into Lua errors inside each callback, so they never unwind
 * through the native Lua frame.
 */
using System;
using LuaInterface;

public class TordeZo_ResourceManagerWrap
{
	/// <summary>
	/// BeginClass and EndClass bracket the registration: every RegFunction and RegVar between them
	/// attaches to ResourceManager's class table, so they must come after BeginClass and before
	/// EndClass.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TordeZo.ResourceManager), typeof(TordeZo.Manager<TordeZo.ResourceManager>), null);
		L.RegFunction("SetResourceLoader", SetResourceLoader);
		L.RegFunction("LoadList", LoadList);
		L.RegFunction("Load", Load);
		L.RegFunction("LoadJsonAsset", LoadJsonAsset);
		L.RegFunction("LoadJson", LoadJson);
		L.RegFunction("Get", Get);
		L.RegFunction("GetString", GetString);
		L.RegFunction("ClearCache", ClearCache);
		L.RegFunction("Unref", Unref);
		L.RegFunction("IsCached", IsCached);
		L.RegFunction("UpdateCacheTime", UpdateCacheTime);
		L.RegFunction("UnloadUnusedAssets", UnloadUnusedAssets);
		L.RegFunction("New", _CreateTordeZo_ResourceManager);
		// Binding __tostring lets Lua's tostring(obj) produce a readable value for a wrapped
		// ResourceManager.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// The setter is null, so resourceLoader is read-only from Lua and can only be changed
		// through SetResourceLoader.
		L.RegVar("resourceLoader", get_resourceLoader, null);
		L.EndClass();
	}

	/// <summary>
	/// This attribute marks the static method as a callback invoked from native Lua code, which
	/// ahead-of-time compiled builds need for methods passed as function pointers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetResourceLoader(IntPtr L)
	{
		try
		{
			// Exactly two stack values are required, the instance and the loader, as in
			// rm:SetResourceLoader(loader); any other count raises a Lua error.
			ToLua.CheckArgsCount(L, 2);
			TordeZo.ResourceManager obj = (TordeZo.ResourceManager)ToLua.CheckObject<TordeZo.ResourceManager>(L, 1);
			TordeZo.ResourceLoader arg0 = (TordeZo.ResourceLoader)ToLua.CheckObject<TordeZo.ResourceLoader>(L, 2);
			obj.SetResourceLoader(arg0);
			// Returning 0 tells Lua that no values were pushed back.
			return 0;
		}
		catch (Exception e)
		{
			// toluaL_exception converts the C# exception into a Lua error carrying its message
			// instead of letting it cross into native code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadList(IntPtr L)
	{
		try
		{
			// The count includes the instance, so rm:LoadList(items) gives 2 and
			// rm:LoadList(items, cb, false) gives 4.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				TordeZo.ResourceManager obj = (TordeZo.ResourceManager)ToLua.CheckObject<TordeZo.ResourceManager>(L, 1);
				System.Collections.Generic.IList<TordeZo.ResourceItem> arg0 = (System.Collections.Generic.IList<TordeZo.ResourceItem>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.IList<TordeZo.ResourceItem>));
				// With no callback given, null is passed for it and true for the flag.
				obj.LoadList(arg0, null, true);
				return 0;
			}
			else if (count == 3)
			{
				TordeZo.ResourceManager obj = (TordeZo.ResourceManager)ToLua.CheckObject<TordeZo.ResourceManager>(L, 1);
				System.Collections.Generic.IList<TordeZo.ResourceItem> arg0 = (System.Collections.Generic.IList<TordeZo.ResourceItem>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.IList<TordeZo.ResourceItem>));
				// CheckDelegate accepts a Lua function or a wrapped UnityAction in slot 3 and
				// raises a Lua error for other values.
				UnityEngine.Events.UnityAction arg1 = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
				obj.LoadList(arg0, arg1, true);
				return 0;
			}
			else if (count == 4)
			{
				TordeZo.ResourceManager obj = (TordeZo.ResourceManager)ToLua.CheckObject<TordeZo.ResourceManager>(L, 1);
				System.Collections.Generic.IList<TordeZo.ResourceItem> arg0 = (System.Collections.Generic.IList<TordeZo.ResourceItem>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.IList<TordeZo.ResourceItem>));
				UnityEngine.Events.UnityAction arg1 = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
				// luaL_checkboolean requires a real Lua boolean, so passing nil or 0 here raises
				// an error rather than counting as false.
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				obj.LoadList(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// Any count other than 2, 3 or 4, for example a call with only the instance, ends
				// here with a Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.ResourceManager.LoadList");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Load(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				TordeZo.ResourceManager obj = (TordeZo.ResourceManager)ToLua.CheckObject<TordeZo.ResourceManager>(L, 1);
				TordeZo.ResourceItem arg0 = (TordeZo.ResourceItem)ToLua.CheckObject<TordeZo.ResourceItem>(L, 2);
				// Same defaults as LoadList: no callback and the flag set to true.
				obj.Load(arg0, null, true);
				return 0;
			}
			else if (count == 3)
			{
				TordeZo.ResourceManager obj = (TordeZo.ResourceManager)ToLua.CheckObject<TordeZo.ResourceManager>(L, 1);
				TordeZo.ResourceItem arg0 = (TordeZo.ResourceItem)ToLua.CheckObject<TordeZo.ResourceItem>(L, 2);
				UnityEngine.Events.UnityAction arg1 = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
				obj.Load(arg0, arg1, true);
				return 0;
			}
			else if (count == 4)
			{
				TordeZo.ResourceManager obj = (TordeZo.ResourceManager)ToLua.CheckObject<TordeZo.ResourceManager>(L, 1);
				TordeZo.ResourceItem arg0 = (TordeZo.ResourceItem)ToLua.CheckObject<TordeZo.ResourceItem>(L, 2);
				UnityEngine.Events.UnityAction arg1 = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				obj.Load(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.ResourceManager.Load");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadJsonAsset(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Unlike Load, the callback is required here: a two-argument call is rejected, and the
			// shortest form takes a name and a callback.
			if (count == 3)
			{
				TordeZo.ResourceManager obj = (TordeZo.ResourceManager)ToLua.CheckObject<TordeZo.ResourceManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Action<TordeZo.Data> arg1 = (System.Action<TordeZo.Data>)ToLua.CheckDelegate<System.Action<TordeZo.Data>>(L, 3);
				// The omitted flag defaults to false here, whereas Load and LoadList default
				// theirs to true.
				obj.LoadJsonAsset(arg0, arg1, false);
				return 0;
			}
			else if (count == 4)
			{
				TordeZo.ResourceManager obj = (TordeZo.ResourceManager)ToLua.CheckObject<TordeZo.ResourceManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Action<TordeZo.Data> arg1 = (System.Action<TordeZo.Data>)ToLua.CheckDelegate<System.Action<TordeZo.Data>>(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				obj.LoadJsonAsset(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.ResourceManager.LoadJsonAsset");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadJson(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				TordeZo.ResourceManager obj = (TordeZo.ResourceManager)ToLua.CheckObject<TordeZo.ResourceManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Action<TordeZo.Data> arg1 = (System.Action<TordeZo.Data>)ToLua.CheckDelegate<System.Action<TordeZo.Data>>(L, 3);
				// Same argument layout and false default as LoadJsonAsset.
				obj.LoadJson(arg0, arg1, false);
				return 0;
			}
			else if (count == 4)
			{
				TordeZo.ResourceManager obj = (TordeZo.ResourceManager)ToLua.CheckObject<TordeZo.ResourceManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Action<TordeZo.Data> arg1 = (System.Action<TordeZo.Data>)ToLua.CheckDelegate<System.Action<TordeZo.Data>>(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				obj.LoadJson(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.ResourceManager.LoadJson");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// rm:Get(name) uses the single-key overload with false and returns a GameObject.
			if (count == 2)
			{
				TordeZo.ResourceManager obj = (TordeZo.ResourceManager)ToLua.CheckObject<TordeZo.ResourceManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				UnityEngine.GameObject o = obj.Get(arg0, false);
				// PushSealed pushes the GameObject as a userdata of that exact type; the call
				// still returns one value to Lua.
				ToLua.PushSealed(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<TordeZo.ResourceManager>(L, 1) && TypeChecker.CheckTypes<string>(L, 2) && TypeChecker.CheckTypes<bool>(L, 3))
			{
				// Three arguments can mean two overloads, so the guard checks slot 3's type: a
				// boolean selects this GameObject overload, and a string falls through to the next
				// branch.
				TordeZo.ResourceManager obj = (TordeZo.ResourceManager)ToLua.CheckObject<TordeZo.ResourceManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				UnityEngine.GameObject o = obj.Get(arg0, arg1);
				ToLua.PushSealed(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<TordeZo.ResourceManager>(L, 1) && TypeChecker.CheckTypes<string>(L, 2) && TypeChecker.CheckTypes<string>(L, 3))
			{
				// A string third argument selects the two-key overload, which returns object and
				// defaults its flag to false.
				TordeZo.ResourceManager obj = (TordeZo.ResourceManager)ToLua.CheckObject<TordeZo.ResourceManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				object o = obj.Get(arg0, arg1, false);
				// Because the result is typed object, the general Push picks the Lua
				// representation from its runtime type.
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 4)
			{
				TordeZo.ResourceManager obj = (TordeZo.ResourceManager)ToLua.CheckObject<TordeZo.ResourceManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				object o = obj.Get(arg0, arg1, arg2);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				// Reached for counts outside 2 to 4, and also for three arguments whose third
				// value is neither a boolean nor a string.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.ResourceManager.Get");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetString(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				TordeZo.ResourceManager obj = (TordeZo.ResourceManager)ToLua.CheckObject<TordeZo.ResourceManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string o = obj.GetString(arg0, false);
				// The returned C# string is pushed as a Lua string.
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 3)
			{
				TordeZo.ResourceManager obj = (TordeZo.ResourceManager)ToLua.CheckObject<TordeZo.ResourceManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				string o = obj.GetString(arg0, arg1);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.ResourceManager.GetString");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearCache(IntPtr L)
	{
		try
		{
			// Only the instance is expected; rm:ClearCache(1) is rejected by the count check.
			ToLua.CheckArgsCount(L, 1);
			TordeZo.ResourceManager obj = (TordeZo.ResourceManager)ToLua.CheckObject<TordeZo.ResourceManager>(L, 1);
			obj.ClearCache();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Unref(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.ResourceManager obj = (TordeZo.ResourceManager)ToLua.CheckObject<TordeZo.ResourceManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.Unref(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsCached(IntPtr L)
	{
		try
		{
			// Exactly the instance plus two strings; CheckString raises an error if slot 2 or 3 is
			// not string-convertible.
			ToLua.CheckArgsCount(L, 3);
			TordeZo.ResourceManager obj = (TordeZo.ResourceManager)ToLua.CheckObject<TordeZo.ResourceManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			bool o = obj.IsCached(arg0, arg1);
			// The C# bool becomes a Lua boolean, and the single pushed value is reported by
			// returning 1.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateCacheTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			TordeZo.ResourceManager obj = (TordeZo.ResourceManager)ToLua.CheckObject<TordeZo.ResourceManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.UpdateCacheTime(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnloadUnusedAssets(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				TordeZo.ResourceManager obj = (TordeZo.ResourceManager)ToLua.CheckObject<TordeZo.ResourceManager>(L, 1);
				// Calling with only the instance passes true.
				obj.UnloadUnusedAssets(true);
				return 0;
			}
			else if (count == 2)
			{
				TordeZo.ResourceManager obj = (TordeZo.ResourceManager)ToLua.CheckObject<TordeZo.ResourceManager>(L, 1);
				bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
				obj.UnloadUnusedAssets(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.ResourceManager.UnloadUnusedAssets");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTordeZo_ResourceManager(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only ResourceManager.New() with no arguments is accepted; any argument makes the
			// constructor call fail with a Lua error.
			if (count == 0)
			{
				TordeZo.ResourceManager o = new TordeZo.ResourceManager();
				// PushObject wraps the new instance as userdata so that Lua method calls reach the
				// functions registered above.
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.ResourceManager.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_resourceLoader(IntPtr L)
	{
		// o is declared outside the try so that the catch block can pass it to toluaL_exception
		// along with a message naming the field.
		object o = null;

		try
		{
			// ToObject fetches slot 1 without type checking; a wrong type fails at the cast below
			// and null fails at the field read, and both are handled in the catch.
			o = ToLua.ToObject(L, 1);
			TordeZo.ResourceManager obj = (TordeZo.ResourceManager)o;
			TordeZo.ResourceLoader ret = obj.resourceLoader;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The catch passes o and a message naming resourceLoader, so the error can identify
			// the field that was read on a nil object.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index resourceLoader on a nil value");
		}
	}
}
