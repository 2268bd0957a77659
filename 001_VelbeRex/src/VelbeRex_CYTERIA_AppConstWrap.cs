/*
 * Exposes the static members of VelbeRex.CYTERIA.AppConst to Lua. Register runs once per LuaState
 * and builds a class table. After that, each read or write of a field from Lua calls the matching
 * get_ or set_ function, which moves the value between the Lua stack and the C# static. Each
 * function returns how many values it left on the stack, and toluaL_exception turns any C#
 * exception into a Lua error instead of letting it escape the callback.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_AppConstWrap
{
	public static void Register(LuaState L)
	{
		// With object as its base type, AppConst is a root class in Lua, and every RegFunction and
		// RegVar call has to sit between BeginClass and EndClass.
		L.BeginClass(typeof(VelbeRex.CYTERIA.AppConst), typeof(object), null);
		L.RegFunction("New", _CreateVelbeRex_CYTERIA_AppConst);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// A null setter makes the field read-only from Lua. That holds for the first six entries
		// and for PlatformFlag, while scripts can assign Platform, PlatformArray, VersionFlag and
		// InDebug.
		L.RegVar("DebugLevel", get_DebugLevel, null);
		L.RegVar("GameSheetsPath", get_GameSheetsPath, null);
		L.RegVar("FrameRate", get_FrameRate, null);
		L.RegVar("DatabaseName", get_DatabaseName, null);
		L.RegVar("LuaScriptPackName", get_LuaScriptPackName, null);
		L.RegVar("ApiSignKey", get_ApiSignKey, null);
		L.RegVar("Platform", get_Platform, set_Platform);
		L.RegVar("PlatformArray", get_PlatformArray, set_PlatformArray);
		L.RegVar("VersionFlag", get_VersionFlag, set_VersionFlag);
		L.RegVar("InDebug", get_InDebug, set_InDebug);
		L.RegVar("PlatformFlag", get_PlatformFlag, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateVelbeRex_CYTERIA_AppConst(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments builds an instance: AppConst.New() pushes one object
			// and returns 1, while AppConst.New(1) finds count 1 and raises the invalid-arguments
			// error.
			if (count == 0)
			{
				VelbeRex.CYTERIA.AppConst o = new VelbeRex.CYTERIA.AppConst();
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: VelbeRex.CYTERIA.AppConst.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DebugLevel(IntPtr L)
	{
		try
		{
			ToLua.Push(L, VelbeRex.CYTERIA.AppConst.DebugLevel);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GameSheetsPath(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.AppConst.GameSheetsPath);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FrameRate(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, VelbeRex.CYTERIA.AppConst.FrameRate);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DatabaseName(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.AppConst.DatabaseName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LuaScriptPackName(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.AppConst.LuaScriptPackName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ApiSignKey(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.AppConst.ApiSignKey);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Platform(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.AppConst.Platform);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Platform(IntPtr L)
	{
		try
		{
			// The assigned value is read from stack slot 2. When CheckString rejects it, the Lua
			// error is raised before Platform is touched, so the old value stays.
			string arg0 = ToLua.CheckString(L, 2);
			VelbeRex.CYTERIA.AppConst.Platform = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PlatformArray(IntPtr L)
	{
		try
		{
			// The cast to Array picks the ToLua.Push overload for arrays, so Lua gets the whole
			// string array as one object.
			ToLua.Push(L, (Array)VelbeRex.CYTERIA.AppConst.PlatformArray);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PlatformArray(IntPtr L)
	{
		try
		{
			// ToStringArray turns the Lua value at slot 2 into a string[] before it replaces
			// PlatformArray.
			string[] arg0 = ToLua.ToStringArray(L, 2);
			VelbeRex.CYTERIA.AppConst.PlatformArray = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_VersionFlag(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.AppConst.VersionFlag);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_VersionFlag(IntPtr L)
	{
		try
		{
			string arg0 = ToLua.CheckString(L, 2);
			VelbeRex.CYTERIA.AppConst.VersionFlag = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_InDebug(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, VelbeRex.CYTERIA.AppConst.InDebug);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_InDebug(IntPtr L)
	{
		try
		{
			// luaL_checkboolean raises a Lua error for a non-boolean value, and InDebug keeps its
			// old value.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			VelbeRex.CYTERIA.AppConst.InDebug = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PlatformFlag(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.AppConst.PlatformFlag);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
