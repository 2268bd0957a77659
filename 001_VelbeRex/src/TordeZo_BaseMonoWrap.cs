/*
 * Exposes TordeZo.BaseMono to Lua through the ToLua binding. Register declares the class with
 * MonoBehaviour as its base and maps each Lua-visible name to a static callback. Each callback
 * reads its arguments off the Lua stack, with slot 1 holding the instance, forwards them to the C#
 * member, pushes any result, and returns how many values it pushed. Exceptions are turned into Lua
 * errors by toluaL_exception. The two fields get a getter only, so Lua can read isStarted and
 * isDirty but cannot assign them.
 */
using System;
using LuaInterface;

public class TordeZo_BaseMonoWrap
{
	/// <summary>
	/// BeginClass and EndClass bracket the registrations, so every RegFunction and RegVar call
	/// belongs between that pair. Passing null as the setter in RegVar makes the property read-only
	/// from Lua.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TordeZo.BaseMono), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("SetDirty", SetDirty);
		L.RegFunction("AddListener", AddListener);
		L.RegFunction("RemoveListener", RemoveListener);
		L.RegFunction("RemoveAllListeners", RemoveAllListeners);
		L.RegFunction("DispatchEvent", DispatchEvent);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("isStarted", get_isStarted, null);
		L.RegVar("isDirty", get_isDirty, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDirty(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The overload is chosen by stack size. With only the instance (count 1) it is marked
			// dirty with true. With a boolean as well (count 2) that value is passed through. Any
			// other count raises a Lua error.
			if (count == 1)
			{
				TordeZo.BaseMono obj = (TordeZo.BaseMono)ToLua.CheckObject<TordeZo.BaseMono>(L, 1);
				obj.SetDirty(true);
				return 0;
			}
			else if (count == 2)
			{
				TordeZo.BaseMono obj = (TordeZo.BaseMono)ToLua.CheckObject<TordeZo.BaseMono>(L, 1);
				bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
				obj.SetDirty(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.BaseMono.SetDirty");
			}
		}
		catch (Exception e)
		{
			// Reports the exception as a Lua error, so it does not unwind across the native Lua
			// call boundary.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddListener(IntPtr L)
	{
		try
		{
			// Exactly three stack slots are required: the instance, the event name string, and a
			// Lua function converted to an EventListener.Delegate.
			ToLua.CheckArgsCount(L, 3);
			TordeZo.BaseMono obj = (TordeZo.BaseMono)ToLua.CheckObject<TordeZo.BaseMono>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			TordeZo.EventListener.Delegate arg1 = (TordeZo.EventListener.Delegate)ToLua.CheckDelegate<TordeZo.EventListener.Delegate>(L, 3);
			obj.AddListener(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveListener(IntPtr L)
	{
		try
		{
			// Uses the same argument layout as AddListener: the instance, the event name, and a
			// function converted to an EventListener.Delegate.
			ToLua.CheckArgsCount(L, 3);
			TordeZo.BaseMono obj = (TordeZo.BaseMono)ToLua.CheckObject<TordeZo.BaseMono>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			TordeZo.EventListener.Delegate arg1 = (TordeZo.EventListener.Delegate)ToLua.CheckDelegate<TordeZo.EventListener.Delegate>(L, 3);
			obj.RemoveListener(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAllListeners(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TordeZo.BaseMono obj = (TordeZo.BaseMono)ToLua.CheckObject<TordeZo.BaseMono>(L, 1);
			obj.RemoveAllListeners();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DispatchEvent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.BaseMono obj = (TordeZo.BaseMono)ToLua.CheckObject<TordeZo.BaseMono>(L, 1);
			// Slot 2 must pass the IEvent check. Otherwise the check throws, and the catch reports
			// the failure to Lua.
			TordeZo.IEvent arg0 = (TordeZo.IEvent)ToLua.CheckObject<TordeZo.IEvent>(L, 2);
			obj.DispatchEvent(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isStarted(IntPtr L)
	{
		object o = null;

		try
		{
			// Uses ToObject rather than CheckObject. A nil or wrong receiver makes the cast or
			// member access throw, and the catch uses the object captured in o to build the
			// 'attempt to index' message.
			o = ToLua.ToObject(L, 1);
			TordeZo.BaseMono obj = (TordeZo.BaseMono)o;
			bool ret = obj.isStarted;
			// Returns 1 because exactly one boolean was pushed.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isStarted on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isDirty(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.BaseMono obj = (TordeZo.BaseMono)o;
			bool ret = obj.isDirty;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isDirty on a nil value");
		}
	}
}
