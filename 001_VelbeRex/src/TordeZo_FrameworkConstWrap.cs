/*
 * Exposes the static fields of TordeZo.FrameworkConst to Lua as a library named FrameworkConst, so
 * Lua scripts read and overwrite the same values that C# code uses. Register opens the library,
 * binds a getter and a setter for each field, then closes it. Each callback is a LuaCSFunction
 * that Lua invokes when the field is accessed. Getters push the current value and report one
 * result. Setters read the new value from stack slot 2, store it in the static field and report
 * none, and every callback turns a thrown C# exception into a Lua error through toluaL_exception.
 */
using System;
using LuaInterface;

public class TordeZo_FrameworkConstWrap
{
	public static void Register(LuaState L)
	{
		// The RegVar calls must stay between this call and EndStaticLibs so that they bind into
		// the FrameworkConst table.
		L.BeginStaticLibs("FrameworkConst");
		// Each RegVar maps a Lua field name, identical to the C# field name, to a getter and a
		// setter; every field here gets both, so all of them are writable from Lua.
		L.RegVar("Debug", get_Debug, set_Debug);
		L.RegVar("GameManagerName", get_GameManagerName, set_GameManagerName);
		L.RegVar("UIRootName", get_UIRootName, set_UIRootName);
		L.RegVar("VarPrefix", get_VarPrefix, set_VarPrefix);
		L.RegVar("LuaExtension", get_LuaExtension, set_LuaExtension);
		// The three time values are ints on the C# side, so they travel to and from Lua as
		// numbers, not strings.
		L.RegVar("ResourceCacheLifeTime", get_ResourceCacheLifeTime, set_ResourceCacheLifeTime);
		L.RegVar("ResourceUnloadTime", get_ResourceUnloadTime, set_ResourceUnloadTime);
		L.RegVar("GcTime", get_GcTime, set_GcTime);
		L.RegVar("AtlasPath", get_AtlasPath, set_AtlasPath);
		L.RegVar("AssetBundlePackingName", get_AssetBundlePackingName, set_AssetBundlePackingName);
		L.RegVar("BytesFileExtensions", get_BytesFileExtensions, set_BytesFileExtensions);
		L.RegVar("BytesExtension", get_BytesExtension, set_BytesExtension);
		L.RegVar("JsonExtension", get_JsonExtension, set_JsonExtension);
		L.RegVar("SoundPath", get_SoundPath, set_SoundPath);
		L.RegVar("PackingAssetNamePrefix", get_PackingAssetNamePrefix, set_PackingAssetNamePrefix);
		L.RegVar("BuiltInResourceName", get_BuiltInResourceName, set_BuiltInResourceName);
		L.EndStaticLibs();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the static method as callable from native code, which
	/// ahead-of-time compiled builds need before the method can be handed to the Lua runtime as a
	/// function pointer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Debug(IntPtr L)
	{
		try
		{
			// The static field is read on every call and nothing is cached, so Lua always sees
			// whatever C# last assigned.
			LuaDLL.lua_pushboolean(L, TordeZo.FrameworkConst.Debug);
			return 1;
		}
		catch (Exception e)
		{
			// The try covers the whole body, so an exception from the field access or from the
			// push is reported to Lua the same way, and toluaL_exception's return becomes the
			// result count.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Debug(IntPtr L)
	{
		try
		{
			// luaL_checkboolean validates that slot 2 holds a boolean before the assignment runs.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// The assignment changes the process-wide static field, so every later read from C# or
			// from Lua sees the new flag.
			TordeZo.FrameworkConst.Debug = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GameManagerName(IntPtr L)
	{
		try
		{
			// Lua receives the string's text, not a link to the field, so a later change made in
			// C# shows up only on the next read.
			LuaDLL.lua_pushstring(L, TordeZo.FrameworkConst.GameManagerName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GameManagerName(IntPtr L)
	{
		try
		{
			// Setters read only slot 2, which carries the assigned value; slot 1 is never used in
			// this class.
			string arg0 = ToLua.CheckString(L, 2);
			TordeZo.FrameworkConst.GameManagerName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UIRootName(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, TordeZo.FrameworkConst.UIRootName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UIRootName(IntPtr L)
	{
		try
		{
			string arg0 = ToLua.CheckString(L, 2);
			TordeZo.FrameworkConst.UIRootName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_VarPrefix(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, TordeZo.FrameworkConst.VarPrefix);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_VarPrefix(IntPtr L)
	{
		try
		{
			string arg0 = ToLua.CheckString(L, 2);
			TordeZo.FrameworkConst.VarPrefix = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LuaExtension(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, TordeZo.FrameworkConst.LuaExtension);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LuaExtension(IntPtr L)
	{
		try
		{
			string arg0 = ToLua.CheckString(L, 2);
			TordeZo.FrameworkConst.LuaExtension = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ResourceCacheLifeTime(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, TordeZo.FrameworkConst.ResourceCacheLifeTime);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ResourceCacheLifeTime(IntPtr L)
	{
		try
		{
			// luaL_checknumber returns a double, and the cast truncates toward zero, so assigning
			// 30.9 stores 30 and -2.5 stores -2. A value that is neither a number nor a numeric
			// string raises a Lua error before any assignment.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			TordeZo.FrameworkConst.ResourceCacheLifeTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ResourceUnloadTime(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, TordeZo.FrameworkConst.ResourceUnloadTime);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ResourceUnloadTime(IntPtr L)
	{
		try
		{
			// The same truncating conversion applies here, so a fractional unload time loses its
			// fraction; for example, 0.5 becomes 0.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			TordeZo.FrameworkConst.ResourceUnloadTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GcTime(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, TordeZo.FrameworkConst.GcTime);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GcTime(IntPtr L)
	{
		try
		{
			// GcTime goes through the same double-to-int cast, so a Lua value of 59.99 is stored
			// as 59.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			TordeZo.FrameworkConst.GcTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AtlasPath(IntPtr L)
	{
		try
		{
			// The path string is pushed as it is; this binding does no path joining or
			// normalization.
			LuaDLL.lua_pushstring(L, TordeZo.FrameworkConst.AtlasPath);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AtlasPath(IntPtr L)
	{
		try
		{
			string arg0 = ToLua.CheckString(L, 2);
			// Whatever string Lua assigns replaces AtlasPath directly; the binding adds no checks
			// of its own on the content.
			TordeZo.FrameworkConst.AtlasPath = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AssetBundlePackingName(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, TordeZo.FrameworkConst.AssetBundlePackingName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AssetBundlePackingName(IntPtr L)
	{
		try
		{
			string arg0 = ToLua.CheckString(L, 2);
			TordeZo.FrameworkConst.AssetBundlePackingName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BytesFileExtensions(IntPtr L)
	{
		try
		{
			// BytesFileExtensions is a single string field, so Lua reads and writes it as one
			// string rather than as a table of extensions.
			LuaDLL.lua_pushstring(L, TordeZo.FrameworkConst.BytesFileExtensions);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BytesFileExtensions(IntPtr L)
	{
		try
		{
			string arg0 = ToLua.CheckString(L, 2);
			TordeZo.FrameworkConst.BytesFileExtensions = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BytesExtension(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, TordeZo.FrameworkConst.BytesExtension);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BytesExtension(IntPtr L)
	{
		try
		{
			string arg0 = ToLua.CheckString(L, 2);
			TordeZo.FrameworkConst.BytesExtension = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_JsonExtension(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, TordeZo.FrameworkConst.JsonExtension);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_JsonExtension(IntPtr L)
	{
		try
		{
			string arg0 = ToLua.CheckString(L, 2);
			TordeZo.FrameworkConst.JsonExtension = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SoundPath(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, TordeZo.FrameworkConst.SoundPath);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SoundPath(IntPtr L)
	{
		try
		{
			string arg0 = ToLua.CheckString(L, 2);
			TordeZo.FrameworkConst.SoundPath = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PackingAssetNamePrefix(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, TordeZo.FrameworkConst.PackingAssetNamePrefix);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PackingAssetNamePrefix(IntPtr L)
	{
		try
		{
			string arg0 = ToLua.CheckString(L, 2);
			TordeZo.FrameworkConst.PackingAssetNamePrefix = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BuiltInResourceName(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, TordeZo.FrameworkConst.BuiltInResourceName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The last setter follows the same contract as the others: it reads slot 2, assigns the static
	/// field and returns 0 results, and any exception in between becomes a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BuiltInResourceName(IntPtr L)
	{
		try
		{
			string arg0 = ToLua.CheckString(L, 2);
			TordeZo.FrameworkConst.BuiltInResourceName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
