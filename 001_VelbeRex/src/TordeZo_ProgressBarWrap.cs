/*
 * Gives Lua control of a progress bar whose Lua base is BaseMono. Lua can drive Update, refresh
 * the main and sub label texts, add or remove progress units, and ask whether it is done. Two
 * delegate properties, funcCreateLabel and funcCreateSubLabel, each map ProgressInfo to a string
 * and can be replaced from Lua with a function. Each callback checks its arguments, forwards to
 * the bar and converts exceptions into Lua errors.
 */
using System;
using LuaInterface;

public class TordeZo_ProgressBarWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TordeZo.ProgressBar), typeof(TordeZo.BaseMono), null);
		L.RegFunction("Update", Update);
		L.RegFunction("UpdateLabelText", UpdateLabelText);
		L.RegFunction("UpdateSubLabelText", UpdateSubLabelText);
		L.RegFunction("AddProgressUnit", AddProgressUnit);
		L.RegFunction("RemoveProgressUnit", RemoveProgressUnit);
		L.RegFunction("IsDone", IsDone);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("funcCreateLabel", get_funcCreateLabel, set_funcCreateLabel);
		L.RegVar("funcCreateSubLabel", get_funcCreateSubLabel, set_funcCreateSubLabel);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		try
		{
			// Update is exposed as an ordinary method here, so Lua can invoke it directly with the
			// bar as its only argument.
			ToLua.CheckArgsCount(L, 1);
			TordeZo.ProgressBar obj = (TordeZo.ProgressBar)ToLua.CheckObject<TordeZo.ProgressBar>(L, 1);
			obj.Update();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateLabelText(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TordeZo.ProgressBar obj = (TordeZo.ProgressBar)ToLua.CheckObject<TordeZo.ProgressBar>(L, 1);
			obj.UpdateLabelText();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateSubLabelText(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TordeZo.ProgressBar obj = (TordeZo.ProgressBar)ToLua.CheckObject<TordeZo.ProgressBar>(L, 1);
			obj.UpdateSubLabelText();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddProgressUnit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.ProgressBar obj = (TordeZo.ProgressBar)ToLua.CheckObject<TordeZo.ProgressBar>(L, 1);
			// The unit must be a C# object implementing IProgressUnit; a Lua table without that
			// backing fails the check.
			TordeZo.IProgressUnit arg0 = (TordeZo.IProgressUnit)ToLua.CheckObject<TordeZo.IProgressUnit>(L, 2);
			obj.AddProgressUnit(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveProgressUnit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.ProgressBar obj = (TordeZo.ProgressBar)ToLua.CheckObject<TordeZo.ProgressBar>(L, 1);
			TordeZo.IProgressUnit arg0 = (TordeZo.IProgressUnit)ToLua.CheckObject<TordeZo.IProgressUnit>(L, 2);
			obj.RemoveProgressUnit(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsDone(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TordeZo.ProgressBar obj = (TordeZo.ProgressBar)ToLua.CheckObject<TordeZo.ProgressBar>(L, 1);
			// Pushed as a Lua boolean and returned as the single result.
			bool o = obj.IsDone();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_funcCreateLabel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.ProgressBar obj = (TordeZo.ProgressBar)o;
			System.Func<TordeZo.ProgressInfo, string> ret = obj.funcCreateLabel;
			// The cast to Delegate selects the delegate overload of Push, so Lua receives the
			// stored delegate rather than a generic object wrapper.
			ToLua.Push(L, (Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index funcCreateLabel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_funcCreateLabel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.ProgressBar obj = (TordeZo.ProgressBar)o;
			// Slot 2 is converted to the exact Func of ProgressInfo to string type, so a Lua
			// function can be assigned as the label builder.
			System.Func<TordeZo.ProgressInfo, string> arg0 = (System.Func<TordeZo.ProgressInfo, string>)ToLua.CheckDelegate<System.Func<TordeZo.ProgressInfo, string>>(L, 2);
			obj.funcCreateLabel = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index funcCreateLabel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_funcCreateSubLabel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.ProgressBar obj = (TordeZo.ProgressBar)o;
			// Same pattern as the main label getter: the sub-label delegate is pushed as a
			// delegate value.
			System.Func<TordeZo.ProgressInfo, string> ret = obj.funcCreateSubLabel;
			ToLua.Push(L, (Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index funcCreateSubLabel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_funcCreateSubLabel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.ProgressBar obj = (TordeZo.ProgressBar)o;
			// A Lua function given here is converted to the Func type and replaces the sub-label
			// builder.
			System.Func<TordeZo.ProgressInfo, string> arg0 = (System.Func<TordeZo.ProgressInfo, string>)ToLua.CheckDelegate<System.Func<TordeZo.ProgressInfo, string>>(L, 2);
			obj.funcCreateSubLabel = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index funcCreateSubLabel on a nil value");
		}
	}
}
