/*
 * Exposes the five TordeZo.ViewState values to Lua as fields of a static library named ViewState,
 * each read served by a getter that pushes the value.
 */
using System;
using LuaInterface;

public class TordeZo_ViewStateWrap
{
	public static void Register(LuaState L)
	{
		// Each RegVar between BeginStaticLibs and EndStaticLibs becomes a field of ViewState;
		// passing null registers no setter.
		L.BeginStaticLibs("ViewState");
		L.RegVar("None", get_None, null);
		L.RegVar("Show", get_Show, null);
		L.RegVar("Hide", get_Hide, null);
		L.RegVar("Close", get_Close, null);
		L.RegVar("Destroy", get_Destroy, null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_None(IntPtr L)
	{
		try
		{
			ToLua.Push(L, TordeZo.ViewState.None);
			// Returning 1 tells Lua that one value, the pushed enum, is the result.
			return 1;
		}
		catch (Exception e)
		{
			// A C# exception is turned into a Lua error here.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Show(IntPtr L)
	{
		try
		{
			ToLua.Push(L, TordeZo.ViewState.Show);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Hide(IntPtr L)
	{
		try
		{
			ToLua.Push(L, TordeZo.ViewState.Hide);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Close(IntPtr L)
	{
		try
		{
			ToLua.Push(L, TordeZo.ViewState.Close);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Destroy(IntPtr L)
	{
		try
		{
			ToLua.Push(L, TordeZo.ViewState.Destroy);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
