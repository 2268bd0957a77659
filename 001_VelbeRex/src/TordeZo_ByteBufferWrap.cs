/*
 * Binds TordeZo.ByteBuffer for Lua. The constructor and each read, write and conversion call go
 * through a static callback that checks the argument count, takes the buffer from slot 1, and
 * forwards the call to it. Writes return nothing to Lua, while the reads and ToBytes push one
 * value each. The callbacks only convert between Lua values and C# types, so the data a read
 * returns depends on ByteBuffer itself and on the order in which Lua issues its writes and reads.
 */
using System;
using LuaInterface;

public class TordeZo_ByteBufferWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TordeZo.ByteBuffer), typeof(object), null);
		L.RegFunction("WriteInt", WriteInt);
		L.RegFunction("WriteBytes", WriteBytes);
		L.RegFunction("WriteString", WriteString);
		L.RegFunction("ReadInt", ReadInt);
		L.RegFunction("ReadBytes", ReadBytes);
		L.RegFunction("ReadString", ReadString);
		L.RegFunction("ToBytes", ToBytes);
		L.RegFunction("Close", Close);
		L.RegFunction("New", _CreateTordeZo_ByteBuffer);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteInt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.ByteBuffer obj = (TordeZo.ByteBuffer)ToLua.CheckObject<TordeZo.ByteBuffer>(L, 1);
			// Lua numbers arrive as doubles, and this cast truncates toward zero. For example, 3.9
			// is written as 3 and -3.9 as -3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.WriteInt(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteBytes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.ByteBuffer obj = (TordeZo.ByteBuffer)ToLua.CheckObject<TordeZo.ByteBuffer>(L, 1);
			// Slot 2 is converted into a byte array by ToLua's byte-buffer check, which throws if
			// the value cannot be converted.
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.WriteBytes(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.ByteBuffer obj = (TordeZo.ByteBuffer)ToLua.CheckObject<TordeZo.ByteBuffer>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.WriteString(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadInt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TordeZo.ByteBuffer obj = (TordeZo.ByteBuffer)ToLua.CheckObject<TordeZo.ByteBuffer>(L, 1);
			int o = obj.ReadInt();
			// One integer is pushed, hence the return value of 1.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadBytes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TordeZo.ByteBuffer obj = (TordeZo.ByteBuffer)ToLua.CheckObject<TordeZo.ByteBuffer>(L, 1);
			byte[] o = obj.ReadBytes();
			// The bytes are pushed through the general Array overload, so Lua receives them as a
			// wrapped C# array rather than a Lua string.
			ToLua.Push(L, (Array)o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TordeZo.ByteBuffer obj = (TordeZo.ByteBuffer)ToLua.CheckObject<TordeZo.ByteBuffer>(L, 1);
			string o = obj.ReadString();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToBytes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TordeZo.ByteBuffer obj = (TordeZo.ByteBuffer)ToLua.CheckObject<TordeZo.ByteBuffer>(L, 1);
			byte[] o = obj.ToBytes();
			// Uses the same Array push as ReadBytes. Lua gets the whole array produced by ToBytes
			// as a single value.
			ToLua.Push(L, (Array)o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Close(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TordeZo.ByteBuffer obj = (TordeZo.ByteBuffer)ToLua.CheckObject<TordeZo.ByteBuffer>(L, 1);
			obj.Close();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTordeZo_ByteBuffer(IntPtr L)
	{
		try
		{
			// New is overloaded by argument count. No arguments builds an empty buffer, and one
			// argument supplies the initial bytes. Any other count is a Lua error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				TordeZo.ByteBuffer o = new TordeZo.ByteBuffer();
				// PushObject wraps the new buffer as userdata, so Lua holds a reference to the C#
				// object.
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 1)
			{
				byte[] arg0 = ToLua.CheckByteBuffer(L, 1);
				TordeZo.ByteBuffer o = new TordeZo.ByteBuffer(arg0);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.ByteBuffer.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
