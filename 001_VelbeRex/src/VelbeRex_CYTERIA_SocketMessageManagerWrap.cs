/*
 * Lets Lua scripts drive a VelbeRex.CYTERIA.SocketMessageManager instance through ToLua. Register
 * names TordeZo.Manager<SocketMessageManager> as the base, so members registered for that base are
 * also reachable from Lua. Every instance callback takes the manager in stack slot 1, where a
 * colon call puts it, so each argument count includes that self value. Send and Receive move raw
 * bytes between Lua and C#, and Receive hands back a Protobuf ResponseData object.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_SocketMessageManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VelbeRex.CYTERIA.SocketMessageManager), typeof(TordeZo.Manager<VelbeRex.CYTERIA.SocketMessageManager>), null);
		L.RegFunction("SetConnected", SetConnected);
		L.RegFunction("IsConnected", IsConnected);
		L.RegFunction("SetLastMessage", SetLastMessage);
		L.RegFunction("Send", Send);
		L.RegFunction("Receive", Receive);
		L.RegFunction("Disconnect", Disconnect);
		L.RegFunction("New", _CreateVelbeRex_CYTERIA_SocketMessageManager);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetConnected(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// CheckObject raises a Lua error if slot 1 is not a SocketMessageManager; the count of
			// 2 is self plus the flag.
			VelbeRex.CYTERIA.SocketMessageManager obj = (VelbeRex.CYTERIA.SocketMessageManager)ToLua.CheckObject<VelbeRex.CYTERIA.SocketMessageManager>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetConnected(arg0);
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
			VelbeRex.CYTERIA.SocketMessageManager obj = (VelbeRex.CYTERIA.SocketMessageManager)ToLua.CheckObject<VelbeRex.CYTERIA.SocketMessageManager>(L, 1);
			bool o = obj.IsConnected();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLastMessage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.SocketMessageManager obj = (VelbeRex.CYTERIA.SocketMessageManager)ToLua.CheckObject<VelbeRex.CYTERIA.SocketMessageManager>(L, 1);
			// CheckByteBuffer reads slot 2 as a byte array and raises a Lua error for a value it
			// cannot convert.
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.SetLastMessage(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Send(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VelbeRex.CYTERIA.SocketMessageManager obj = (VelbeRex.CYTERIA.SocketMessageManager)ToLua.CheckObject<VelbeRex.CYTERIA.SocketMessageManager>(L, 1);
			// Lua numbers arrive as double, and the cast to uint drops any fraction, so 12.9
			// becomes 12.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			// The bytes are wrapped in a LuaByteBuffer because that is the type Send takes.
			LuaInterface.LuaByteBuffer arg1 = new LuaInterface.LuaByteBuffer(ToLua.CheckByteBuffer(L, 3));
			obj.Send(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Receive(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.SocketMessageManager obj = (VelbeRex.CYTERIA.SocketMessageManager)ToLua.CheckObject<VelbeRex.CYTERIA.SocketMessageManager>(L, 1);
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			// The decoded ResponseData is pushed as a C# object reference, not converted into a
			// Lua table.
			VelbeRex.CYTERIA.Protobuf.ResponseData o = obj.Receive(arg0);
			ToLua.PushObject(L, o);
			return 1;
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
			// Only self is expected, so sm:Disconnect() passes and a call with any extra value
			// fails the count check.
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.SocketMessageManager obj = (VelbeRex.CYTERIA.SocketMessageManager)ToLua.CheckObject<VelbeRex.CYTERIA.SocketMessageManager>(L, 1);
			obj.Disconnect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateVelbeRex_CYTERIA_SocketMessageManager(IntPtr L)
	{
		try
		{
			// The constructor takes no arguments; any value on the stack makes the count non-zero
			// and the call fails.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				VelbeRex.CYTERIA.SocketMessageManager o = new VelbeRex.CYTERIA.SocketMessageManager();
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: VelbeRex.CYTERIA.SocketMessageManager.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
