/*
 * Binds TordeZo.EventDispatcher for Lua. It offers per-instance listener management and dispatch,
 * plus two static calls that drive a queue. StartQueue and ExecuteQueue take no instance, while
 * every other callback expects the dispatcher in slot 1. RemoveListener is the only call whose
 * delegate is optional, and it chooses an overload by argument count. Listeners are Lua functions
 * converted to EventListener.Delegate, and events must be objects that pass the IEvent check.
 */
using System;
using LuaInterface;

public class TordeZo_EventDispatcherWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TordeZo.EventDispatcher), typeof(object), null);
		L.RegFunction("StartQueue", StartQueue);
		L.RegFunction("ExecuteQueue", ExecuteQueue);
		L.RegFunction("AddListener", AddListener);
		L.RegFunction("RemoveListener", RemoveListener);
		L.RegFunction("RemoveAllListeners", RemoveAllListeners);
		L.RegFunction("DispatchEvent", DispatchEvent);
		L.RegFunction("New", _CreateTordeZo_EventDispatcher);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartQueue(IntPtr L)
	{
		try
		{
			// The call is static and requires exactly zero arguments. Calling it with colon syntax
			// passes an extra self, which fails the count check.
			ToLua.CheckArgsCount(L, 0);
			TordeZo.EventDispatcher.StartQueue();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ExecuteQueue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Also static. The single number in slot 1 is truncated to int before ExecuteQueue
			// receives it.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			TordeZo.EventDispatcher.ExecuteQueue(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddListener(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			TordeZo.EventDispatcher obj = (TordeZo.EventDispatcher)ToLua.CheckObject<TordeZo.EventDispatcher>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// The Lua function is converted into an EventListener.Delegate before it is added
			// under the event name.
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
			int count = LuaDLL.lua_gettop(L);

			// With only the instance and the name (count 2), null is passed as the listener. With
			// a function as well (count 3), that delegate is passed. Other counts raise a Lua
			// error. What a null listener removes is decided by EventDispatcher.RemoveListener.
			if (count == 2)
			{
				TordeZo.EventDispatcher obj = (TordeZo.EventDispatcher)ToLua.CheckObject<TordeZo.EventDispatcher>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				obj.RemoveListener(arg0, null);
				return 0;
			}
			else if (count == 3)
			{
				TordeZo.EventDispatcher obj = (TordeZo.EventDispatcher)ToLua.CheckObject<TordeZo.EventDispatcher>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				TordeZo.EventListener.Delegate arg1 = (TordeZo.EventListener.Delegate)ToLua.CheckDelegate<TordeZo.EventListener.Delegate>(L, 3);
				obj.RemoveListener(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.EventDispatcher.RemoveListener");
			}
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
			TordeZo.EventDispatcher obj = (TordeZo.EventDispatcher)ToLua.CheckObject<TordeZo.EventDispatcher>(L, 1);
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
			TordeZo.EventDispatcher obj = (TordeZo.EventDispatcher)ToLua.CheckObject<TordeZo.EventDispatcher>(L, 1);
			// Slot 2 must pass the IEvent check. Otherwise the check throws, and the throw becomes
			// a Lua error.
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
	static int _CreateTordeZo_EventDispatcher(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a parameterless New is bound.
			if (count == 0)
			{
				TordeZo.EventDispatcher o = new TordeZo.EventDispatcher();
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.EventDispatcher.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
