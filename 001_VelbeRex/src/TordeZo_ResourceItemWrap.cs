/*
 * Lets Lua create and inspect resource items: a constructor taking one to four arguments, plus
 * getter and setter pairs for path, assetPath, type, cache, loadAll, versionType, cachedObject and
 * cacheTime. The constructor callback fills in defaults for any trailing arguments Lua leaves out,
 * so every path ends in the same four-parameter C# constructor. Accessors read the receiver from
 * slot 1 and, for setters, the new value from slot 2, converting between Lua and C# types.
 * Failures are raised as Lua errors that report an attempt to index a nil value when the receiver
 * is missing.
 */
using System;
using LuaInterface;

public class TordeZo_ResourceItemWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TordeZo.ResourceItem), typeof(object), null);
		L.RegFunction("New", _CreateTordeZo_ResourceItem);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("path", get_path, set_path);
		L.RegVar("assetPath", get_assetPath, set_assetPath);
		L.RegVar("type", get_type, set_type);
		L.RegVar("cache", get_cache, set_cache);
		L.RegVar("loadAll", get_loadAll, set_loadAll);
		L.RegVar("versionType", get_versionType, set_versionType);
		L.RegVar("cachedObject", get_cachedObject, set_cachedObject);
		L.RegVar("cacheTime", get_cacheTime, set_cacheTime);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTordeZo_ResourceItem(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// With only a path, type defaults to null, the first flag to true and the second to
			// false. For example, New("ui/panel") builds ResourceItem("ui/panel", null, true,
			// false).
			if (count == 1)
			{
				string arg0 = ToLua.CheckString(L, 1);
				TordeZo.ResourceItem o = new TordeZo.ResourceItem(arg0, null, true, false);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				// The type must be a System.Type object from Lua, not a type name string.
				System.Type arg1 = (System.Type)ToLua.CheckObject<System.Type>(L, 2);
				TordeZo.ResourceItem o = new TordeZo.ResourceItem(arg0, arg1, true, false);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3)
			{
				string arg0 = ToLua.CheckString(L, 1);
				System.Type arg1 = (System.Type)ToLua.CheckObject<System.Type>(L, 2);
				// Three arguments override the first flag and keep the fourth at false.
				bool arg2 = LuaDLL.luaL_checkboolean(L, 3);
				TordeZo.ResourceItem o = new TordeZo.ResourceItem(arg0, arg1, arg2, false);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4)
			{
				string arg0 = ToLua.CheckString(L, 1);
				System.Type arg1 = (System.Type)ToLua.CheckObject<System.Type>(L, 2);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 3);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 4);
				TordeZo.ResourceItem o = new TordeZo.ResourceItem(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Zero arguments, or more than four, match no constructor form and raise a Lua
				// error.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.ResourceItem.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_path(IntPtr L)
	{
		// Outside the try so the catch can pass the receiver to the error helper for its nil-index
		// message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.ResourceItem obj = (TordeZo.ResourceItem)o;
			string ret = obj.path;
			// The C# string becomes a Lua string.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index path on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_path(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.ResourceItem obj = (TordeZo.ResourceItem)o;
			// Assignment requires a Lua string; other values fail the check.
			string arg0 = ToLua.CheckString(L, 2);
			obj.path = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index path on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_assetPath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.ResourceItem obj = (TordeZo.ResourceItem)o;
			string ret = obj.assetPath;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index assetPath on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_assetPath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.ResourceItem obj = (TordeZo.ResourceItem)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.assetPath = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index assetPath on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_type(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.ResourceItem obj = (TordeZo.ResourceItem)o;
			System.Type ret = obj.type;
			// Pushed as an object reference, so Lua sees the Type object rather than its name.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index type on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_type(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.ResourceItem obj = (TordeZo.ResourceItem)o;
			System.Type arg0 = (System.Type)ToLua.CheckObject<System.Type>(L, 2);
			obj.type = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index type on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cache(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.ResourceItem obj = (TordeZo.ResourceItem)o;
			bool ret = obj.cache;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cache on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cache(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.ResourceItem obj = (TordeZo.ResourceItem)o;
			// A real Lua boolean is required; truthy non-boolean values are rejected.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.cache = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cache on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_loadAll(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.ResourceItem obj = (TordeZo.ResourceItem)o;
			bool ret = obj.loadAll;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loadAll on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_loadAll(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.ResourceItem obj = (TordeZo.ResourceItem)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.loadAll = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loadAll on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_versionType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.ResourceItem obj = (TordeZo.ResourceItem)o;
			TordeZo.VersionData.Type ret = obj.versionType;
			// The enum value goes through the general Push overload for this enum type.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index versionType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_versionType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.ResourceItem obj = (TordeZo.ResourceItem)o;
			// The new value is checked as a VersionData.Type, so Lua must pass that enum value
			// rather than a bare number.
			TordeZo.VersionData.Type arg0 = (TordeZo.VersionData.Type)ToLua.CheckObject<TordeZo.VersionData.Type>(L, 2);
			obj.versionType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index versionType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cachedObject(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.ResourceItem obj = (TordeZo.ResourceItem)o;
			// Typed as UnityEngine.Object, so any Unity asset can be cached in this field.
			UnityEngine.Object ret = obj.cachedObject;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cachedObject on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cachedObject(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.ResourceItem obj = (TordeZo.ResourceItem)o;
			// The value must be a UnityEngine.Object; other values fail the check.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckObject<UnityEngine.Object>(L, 2);
			obj.cachedObject = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cachedObject on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cacheTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.ResourceItem obj = (TordeZo.ResourceItem)o;
			long ret = obj.cacheTime;
			// The long is pushed with the integer push, unlike set_cacheTime, which reads its
			// value with the 64-bit check.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cacheTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cacheTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.ResourceItem obj = (TordeZo.ResourceItem)o;
			// Read through the 64-bit integer check, so large time values are not routed through a
			// double.
			long arg0 = LuaDLL.tolua_checkint64(L, 2);
			obj.cacheTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cacheTime on a nil value");
		}
	}
}
