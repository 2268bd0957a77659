/*
 * Exposes TordeZo.Facade to Lua. It covers command, proxy and mediator registries addressed by
 * name, plus sending notifications. Lua can reach a facade through the static, read-only Instance
 * property, or build another with the parameterless New. Registered objects are checked against
 * IProxy, CALVEBEX.IMediator or System.Type, and lookups by name push the found object back to
 * Lua. SendNotification picks one of three overloads by argument count, while NotifyObservers
 * takes an already built INotification.
 */
using System;
using LuaInterface;

public class TordeZo_FacadeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TordeZo.Facade), typeof(object), null);
		L.RegFunction("RegisterCommand", RegisterCommand);
		L.RegFunction("RegisterProxy", RegisterProxy);
		L.RegFunction("RetrieveProxy", RetrieveProxy);
		L.RegFunction("RegisterMediator", RegisterMediator);
		L.RegFunction("RetrieveMediator", RetrieveMediator);
		L.RegFunction("RemoveMediator", RemoveMediator);
		L.RegFunction("NotifyObservers", NotifyObservers);
		L.RegFunction("SendNotification", SendNotification);
		L.RegFunction("New", _CreateTordeZo_Facade);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterCommand(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			TordeZo.Facade obj = (TordeZo.Facade)ToLua.CheckObject<TordeZo.Facade>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// The command is given in slot 3 as a System.Type object, not as an instance or a Lua
			// function.
			System.Type arg1 = (System.Type)ToLua.CheckObject<System.Type>(L, 3);
			obj.RegisterCommand(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterProxy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.Facade obj = (TordeZo.Facade)ToLua.CheckObject<TordeZo.Facade>(L, 1);
			TordeZo.IProxy arg0 = (TordeZo.IProxy)ToLua.CheckObject<TordeZo.IProxy>(L, 2);
			obj.RegisterProxy(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RetrieveProxy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.Facade obj = (TordeZo.Facade)ToLua.CheckObject<TordeZo.Facade>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// The proxy that RetrieveProxy finds under the name is pushed back to Lua as one
			// value.
			TordeZo.IProxy o = obj.RetrieveProxy(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterMediator(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.Facade obj = (TordeZo.Facade)ToLua.CheckObject<TordeZo.Facade>(L, 1);
			// Mediators are checked against CALVEBEX.IMediator, which is in a different namespace
			// from the TordeZo types around it. The object in slot 2 must implement that
			// interface.
			CALVEBEX.IMediator arg0 = (CALVEBEX.IMediator)ToLua.CheckObject<CALVEBEX.IMediator>(L, 2);
			obj.RegisterMediator(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RetrieveMediator(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.Facade obj = (TordeZo.Facade)ToLua.CheckObject<TordeZo.Facade>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			CALVEBEX.IMediator o = obj.RetrieveMediator(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveMediator(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.Facade obj = (TordeZo.Facade)ToLua.CheckObject<TordeZo.Facade>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// Unlike RegisterMediator, removal pushes a result: the mediator that RemoveMediator
			// returns, giving Lua one value back.
			CALVEBEX.IMediator o = obj.RemoveMediator(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NotifyObservers(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.Facade obj = (TordeZo.Facade)ToLua.CheckObject<TordeZo.Facade>(L, 1);
			// NotifyObservers takes a prebuilt notification object, whereas SendNotification below
			// makes its call from loose arguments.
			TordeZo.INotification arg0 = (TordeZo.INotification)ToLua.CheckObject<TordeZo.INotification>(L, 2);
			obj.NotifyObservers(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendNotification(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The overload is chosen by count, including the facade. A count of 2 sends just a
			// name, 3 adds one value, and 4 adds two. For example,
			// facade:SendNotification('Login', data, 'ok') gives count 4 and calls the
			// three-argument overload, with data and 'ok' taken as plain objects.
			if (count == 2)
			{
				TordeZo.Facade obj = (TordeZo.Facade)ToLua.CheckObject<TordeZo.Facade>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				obj.SendNotification(arg0);
				return 0;
			}
			else if (count == 3)
			{
				TordeZo.Facade obj = (TordeZo.Facade)ToLua.CheckObject<TordeZo.Facade>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				object arg1 = ToLua.ToVarObject(L, 3);
				obj.SendNotification(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				TordeZo.Facade obj = (TordeZo.Facade)ToLua.CheckObject<TordeZo.Facade>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				object arg1 = ToLua.ToVarObject(L, 3);
				object arg2 = ToLua.ToVarObject(L, 4);
				obj.SendNotification(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.Facade.SendNotification");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTordeZo_Facade(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a parameterless New is bound, and any argument raises a Lua error.
			if (count == 0)
			{
				TordeZo.Facade o = new TordeZo.Facade();
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.Facade.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			// Instance is static, so the getter reads no receiver and pushes the current value of
			// Facade.Instance.
			ToLua.PushObject(L, TordeZo.Facade.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
