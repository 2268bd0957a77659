/*
 * Gives Lua read access to the static values of VelbeRex.CYTERIA.BundleConst. Register, run once
 * per LuaState, maps each name to a getter that pushes the current C# value onto the Lua stack and
 * returns 1. None of the fourteen fields gets a setter, so none can be changed through this table;
 * New and __tostring are the only functions added.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_BundleConstWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VelbeRex.CYTERIA.BundleConst), typeof(object), null);
		L.RegFunction("New", _CreateVelbeRex_CYTERIA_BundleConst);
		// __tostring is bound to ToLua.op_ToString, so printing a BundleConst instance from Lua
		// shows the text of the C# object's ToString.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("CompanyName", get_CompanyName, null);
		L.RegVar("ProductName", get_ProductName, null);
		L.RegVar("BundleId", get_BundleId, null);
		L.RegVar("BundleFlag", get_BundleFlag, null);
		L.RegVar("AppId", get_AppId, null);
		L.RegVar("WeixinAppId", get_WeixinAppId, null);
		L.RegVar("WeiboAppId", get_WeiboAppId, null);
		L.RegVar("QQAppId", get_QQAppId, null);
		L.RegVar("AppleDeveloperTeamID", get_AppleDeveloperTeamID, null);
		L.RegVar("AppleProvisioningProfile", get_AppleProvisioningProfile, null);
		L.RegVar("AppleProvisioningProfileSpecifier", get_AppleProvisioningProfileSpecifier, null);
		L.RegVar("ExtInfo", get_ExtInfo, null);
		L.RegVar("IsSdkIncluded", get_IsSdkIncluded, null);
		L.RegVar("GameConfigUrl", get_GameConfigUrl, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateVelbeRex_CYTERIA_BundleConst(IntPtr L)
	{
		try
		{
			// lua_gettop counts every argument the Lua caller passed, an explicit nil included, so
			// even BundleConst.New(nil) ends in the invalid-arguments error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				VelbeRex.CYTERIA.BundleConst o = new VelbeRex.CYTERIA.BundleConst();
				ToLua.PushObject(L, o);
				// Returning 1 tells Lua that the new instance on top of the stack is the call's
				// single result.
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: VelbeRex.CYTERIA.BundleConst.New");
			}
		}
		catch (Exception e)
		{
			// A C# exception from the constructor goes to toluaL_exception, which raises it as a
			// Lua error; its return value is handed straight back as the callback's result.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CompanyName(IntPtr L)
	{
		try
		{
			// Each getter reads the static when it is called, so a Lua read gets the C# value at
			// that moment rather than one captured at Register.
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.BundleConst.CompanyName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ProductName(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.BundleConst.ProductName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BundleId(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.BundleConst.BundleId);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BundleFlag(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.BundleConst.BundleFlag);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AppId(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.BundleConst.AppId);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WeixinAppId(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.BundleConst.WeixinAppId);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WeiboAppId(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.BundleConst.WeiboAppId);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_QQAppId(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.BundleConst.QQAppId);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AppleDeveloperTeamID(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.BundleConst.AppleDeveloperTeamID);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AppleProvisioningProfile(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.BundleConst.AppleProvisioningProfile);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AppleProvisioningProfileSpecifier(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.BundleConst.AppleProvisioningProfileSpecifier);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ExtInfo(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.BundleConst.ExtInfo);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsSdkIncluded(IntPtr L)
	{
		try
		{
			// lua_pushboolean gives Lua a real boolean, so a false IsSdkIncluded is falsy in a Lua
			// if-test; the number 0 would count as true there.
			LuaDLL.lua_pushboolean(L, VelbeRex.CYTERIA.BundleConst.IsSdkIncluded);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GameConfigUrl(IntPtr L)
	{
		try
		{
			// GameConfigUrl is pushed like the other strings and, with no setter registered, can
			// only be read from Lua.
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.BundleConst.GameConfigUrl);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
