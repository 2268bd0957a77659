/*
 * Gives Lua access to the network manager, whose Lua base is ManagerMono of NetworkManager. Lua
 * can register and remove message handlers, set the server address, connect, disconnect,
 * reconnect, send byte messages and query the connection state. Each method callback checks the
 * exact argument count, takes the manager from slot 1 and forwards the call. The readMessageLimit
 * field is readable and writable through a getter and setter pair. Failures in any callback are
 * turned into Lua errors.
 */
using System;
using LuaInterface;

public class TordeZo_NetworkManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TordeZo.NetworkManager), typeof(TordeZo.ManagerMono<TordeZo.NetworkManager>), null);
		L.RegFunction("RegisterMessageHandler", RegisterMessageHandler);
		L.RegFunction("RemoveMessageHandler", RemoveMessageHandler);
		L.RegFunction("IsConnected", IsConnected);
		L.RegFunction("OnSendCompleted", OnSendCompleted);
		L.RegFunction("SetSocketServer", SetSocketServer);
		L.RegFunction("Connect", Connect);
		L.RegFunction("Disconnect", Disconnect);
		L.RegFunction("Reconnect", Reconnect);
		L.RegFunction("SendMessage", SendMessage);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("readMessageLimit", get_readMessageLimit, set_readMessageLimit);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterMessageHandler(IntPtr L)
	{
		try
		{
			// Two values: the manager and the handler; the handler must already be a C# object
			// implementing IMessageHandler, not a plain Lua table.
			ToLua.CheckArgsCount(L, 2);
			TordeZo.NetworkManager obj = (TordeZo.NetworkManager)ToLua.CheckObject<TordeZo.NetworkManager>(L, 1);
			TordeZo.IMessageHandler arg0 = (TordeZo.IMessageHandler)ToLua.CheckObject<TordeZo.IMessageHandler>(L, 2);
			obj.RegisterMessageHandler(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveMessageHandler(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.NetworkManager obj = (TordeZo.NetworkManager)ToLua.CheckObject<TordeZo.NetworkManager>(L, 1);
			TordeZo.IMessageHandler arg0 = (TordeZo.IMessageHandler)ToLua.CheckObject<TordeZo.IMessageHandler>(L, 2);
			obj.RemoveMessageHandler(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsConnected(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TordeZo.NetworkManager obj = (TordeZo.NetworkManager)ToLua.CheckObject<TordeZo.NetworkManager>(L, 1);
			bool o = obj.IsConnected();
			// The result becomes a Lua boolean, and returning 1 marks it as the single return
			// value.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSendCompleted(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.NetworkManager obj = (TordeZo.NetworkManager)ToLua.CheckObject<TordeZo.NetworkManager>(L, 1);
			TordeZo.IEvent arg0 = (TordeZo.IEvent)ToLua.CheckObject<TordeZo.IEvent>(L, 2);
			obj.OnSendCompleted(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSocketServer(IntPtr L)
	{
		try
		{
			// Three values are needed: the manager, the host string and the port number.
			ToLua.CheckArgsCount(L, 3);
			TordeZo.NetworkManager obj = (TordeZo.NetworkManager)ToLua.CheckObject<TordeZo.NetworkManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// The port is read as a Lua number and truncated to int, so 8080.5 is passed as 8080.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SetSocketServer(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Connect(IntPtr L)
	{
		try
		{
			// Only the manager itself may be on the stack; the same single-argument check guards
			// Disconnect and Reconnect.
			ToLua.CheckArgsCount(L, 1);
			TordeZo.NetworkManager obj = (TordeZo.NetworkManager)ToLua.CheckObject<TordeZo.NetworkManager>(L, 1);
			obj.Connect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Disconnect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TordeZo.NetworkManager obj = (TordeZo.NetworkManager)ToLua.CheckObject<TordeZo.NetworkManager>(L, 1);
			obj.Disconnect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reconnect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TordeZo.NetworkManager obj = (TordeZo.NetworkManager)ToLua.CheckObject<TordeZo.NetworkManager>(L, 1);
			obj.Reconnect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendMessage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.NetworkManager obj = (TordeZo.NetworkManager)ToLua.CheckObject<TordeZo.NetworkManager>(L, 1);
			// The payload is taken from slot 2 as a byte array, so Lua passes the raw message
			// bytes.
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.SendMessage(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_readMessageLimit(IntPtr L)
	{
		// Declared outside the try so both getter and setter can hand the receiver to the error
		// helper when indexing fails.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.NetworkManager obj = (TordeZo.NetworkManager)o;
			int ret = obj.readMessageLimit;
			// The int is pushed as a Lua integer.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index readMessageLimit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_readMessageLimit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.NetworkManager obj = (TordeZo.NetworkManager)o;
			// The new limit is read as a Lua number and cast to int, dropping any fraction.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.readMessageLimit = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index readMessageLimit on a nil value");
		}
	}
}
