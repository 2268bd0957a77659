/*
 * Exposes a loading progress bar to Lua through tolua, with TordeZo.ProgressBar as its base so Lua
 * can reach members bound for that class. Two methods build strings from a TordeZo.ProgressInfo
 * and return them to Lua, and one method sets a title. progressTitle is also exposed as a field
 * Lua can read and write. Method wrappers check the exact argument count and each argument's type.
 * Field accessors skip the receiver check and depend on the catch block.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_LoadingProgressBarWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VelbeRex.CYTERIA.LoadingProgressBar), typeof(TordeZo.ProgressBar), null);
		L.RegFunction("SetProgressTitle", SetProgressTitle);
		L.RegFunction("CreateLabel", CreateLabel);
		L.RegFunction("CreateSubLabel", CreateSubLabel);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("progressTitle", get_progressTitle, set_progressTitle);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetProgressTitle(IntPtr L)
	{
		try
		{
			// Two stack values are required: the bar in slot 1 and the title string in slot 2.
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.LoadingProgressBar obj = (VelbeRex.CYTERIA.LoadingProgressBar)ToLua.CheckObject<VelbeRex.CYTERIA.LoadingProgressBar>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetProgressTitle(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateLabel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.LoadingProgressBar obj = (VelbeRex.CYTERIA.LoadingProgressBar)ToLua.CheckObject<VelbeRex.CYTERIA.LoadingProgressBar>(L, 1);
			// The ProgressInfo in slot 2 is type-checked before use. The string CreateLabel builds
			// is pushed as the single Lua result.
			TordeZo.ProgressInfo arg0 = (TordeZo.ProgressInfo)ToLua.CheckObject<TordeZo.ProgressInfo>(L, 2);
			string o = obj.CreateLabel(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateSubLabel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.LoadingProgressBar obj = (VelbeRex.CYTERIA.LoadingProgressBar)ToLua.CheckObject<VelbeRex.CYTERIA.LoadingProgressBar>(L, 1);
			TordeZo.ProgressInfo arg0 = (TordeZo.ProgressInfo)ToLua.CheckObject<TordeZo.ProgressInfo>(L, 2);
			// CreateSubLabel follows the same path as CreateLabel and differs only in which method
			// builds the string.
			string o = obj.CreateSubLabel(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_progressTitle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.LoadingProgressBar obj = (VelbeRex.CYTERIA.LoadingProgressBar)o;
			string ret = obj.progressTitle;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index progressTitle on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_progressTitle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.LoadingProgressBar obj = (VelbeRex.CYTERIA.LoadingProgressBar)o;
			// The setter assigns the field directly from the checked string in slot 2 and returns
			// no values.
			string arg0 = ToLua.CheckString(L, 2);
			obj.progressTitle = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index progressTitle on a nil value");
		}
	}
}
