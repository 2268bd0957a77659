/*
 * Exposes static helpers from TordeZo.Utils to Lua as a library table named "Utils", covering time
 * values, path strings, byte compression and serialization, file reads and writes, GameObject
 * child and layer handling, and formula evaluation. Register must be run against a LuaState to
 * install the callbacks. Every callback follows the same shape: it checks the exact argument
 * count, reads arguments from Lua stack slots starting at 1, calls the matching C# helper, pushes
 * any result and returns how many values it pushed. Exceptions, including failed argument checks,
 * are turned into Lua errors by toluaL_exception.
 */
using System;
using LuaInterface;

public class TordeZo_UtilsWrap
{
	/// <summary>
	/// Every RegFunction call must sit between BeginStaticLibs and EndStaticLibs so that it lands
	/// in the Utils table. The string is the name Lua code uses, so changing it changes the
	/// Lua-side API even though the C# method keeps its name.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("Utils");
		L.RegFunction("CurrentTime", CurrentTime);
		L.RegFunction("CurrentTimeMillis", CurrentTimeMillis);
		L.RegFunction("GetDateTime", GetDateTime);
		L.RegFunction("GetDateTimeUTC", GetDateTimeUTC);
		L.RegFunction("GetTimeInMillis", GetTimeInMillis);
		L.RegFunction("GetPathWithoutExtension", GetPathWithoutExtension);
		L.RegFunction("GetRuntimePlatform", GetRuntimePlatform);
		L.RegFunction("GetUrlFilePath", GetUrlFilePath);
		L.RegFunction("ReplacePath", ReplacePath);
		L.RegFunction("Compress", Compress);
		L.RegFunction("Decompress", Decompress);
		L.RegFunction("Serialize", Serialize);
		L.RegFunction("Deserialize", Deserialize);
		L.RegFunction("ReadFromFile", ReadFromFile);
		L.RegFunction("WriteAllBytes", WriteAllBytes);
		L.RegFunction("ClearChildObjects", ClearChildObjects);
		L.RegFunction("GetChildObjects", GetChildObjects);
		L.RegFunction("SetLayer", SetLayer);
		L.RegFunction("CountFormula", CountFormula);
		L.EndStaticLibs();
	}

	/// <summary>
	/// The attribute lets native Lua code call this static method through a LuaCSFunction delegate
	/// under Mono AOT. The int returned is the number of values pushed for the Lua caller, here 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CurrentTime(IntPtr L)
	{
		try
		{
			// With zero arguments required, a Lua call such as Utils.CurrentTime(5) raises an
			// error instead of ignoring the extra value.
			ToLua.CheckArgsCount(L, 0);
			long o = TordeZo.Utils.CurrentTime();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			// The exception is handed to tolua, and its return value is passed back, so the
			// failure surfaces in Lua as an error and does not cross the native boundary.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CurrentTimeMillis(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			long o = TordeZo.Utils.CurrentTimeMillis();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDateTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The argument is read as a 64-bit integer, so values that do not fit a Lua double
			// without loss still reach GetDateTime intact.
			long arg0 = LuaDLL.tolua_checkint64(L, 1);
			System.DateTime o = TordeZo.Utils.GetDateTime(arg0);
			// The DateTime goes back to Lua through tolua's registered DateTime conversion, which
			// is the same one GetTimeInMillis reads with Check.
			StackTraits<System.DateTime>.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDateTimeUTC(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			long arg0 = LuaDLL.tolua_checkint64(L, 1);
			System.DateTime o = TordeZo.Utils.GetDateTimeUTC(arg0);
			StackTraits<System.DateTime>.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTimeInMillis(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// This is the reverse of GetDateTime: a DateTime pushed by GetDateTime or
			// GetDateTimeUTC can be passed straight back here.
			System.DateTime arg0 = StackTraits<System.DateTime>.Check(L, 1);
			long o = TordeZo.Utils.GetTimeInMillis(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPathWithoutExtension(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			string o = TordeZo.Utils.GetPathWithoutExtension(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRuntimePlatform(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string o = TordeZo.Utils.GetRuntimePlatform();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUrlFilePath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			string o = TordeZo.Utils.GetUrlFilePath(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReplacePath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			string o = TordeZo.Utils.ReplacePath(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Compress(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Argument 1 is read as a byte buffer. A value of the wrong type raises a Lua error
			// before Utils.Compress is reached.
			byte[] arg0 = ToLua.CheckByteBuffer(L, 1);
			byte[] o = TordeZo.Utils.Compress(arg0);
			// The cast to Array picks the Push overload for arrays. Compress, Decompress,
			// Serialize and ReadFromFile all return bytes this way.
			ToLua.Push(L, (Array)o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Decompress(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			byte[] arg0 = ToLua.CheckByteBuffer(L, 1);
			byte[] o = TordeZo.Utils.Decompress(arg0);
			ToLua.Push(L, (Array)o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Serialize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// ToVarObject accepts any Lua value as object. No type is checked here, so what can be
			// serialized depends only on Utils.Serialize.
			object arg0 = ToLua.ToVarObject(L, 1);
			byte[] o = TordeZo.Utils.Serialize(arg0);
			ToLua.Push(L, (Array)o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Deserialize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			byte[] arg0 = ToLua.CheckByteBuffer(L, 1);
			object o = TordeZo.Utils.Deserialize(arg0);
			// The result is pushed as a plain object, so Lua receives whatever runtime type
			// Utils.Deserialize produced.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadFromFile(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			byte[] o = TordeZo.Utils.ReadFromFile(arg0);
			ToLua.Push(L, (Array)o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteAllBytes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			byte[] arg1 = ToLua.CheckByteBuffer(L, 2);
			TordeZo.Utils.WriteAllBytes(arg0, arg1);
			// Returning 0 means the Lua call yields no values. Success is only visible through the
			// file that was written.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearChildObjects(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error if slot 1 is not a GameObject.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			TordeZo.Utils.ClearChildObjects(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChildObjects(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			// Slot 2 must already be a List<GameObject> created on the C# side. No value is
			// returned, so the list object the caller passed in is the only thing this call hands
			// back.
			System.Collections.Generic.List<UnityEngine.GameObject> arg1 = (System.Collections.Generic.List<UnityEngine.GameObject>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.GameObject>));
			TordeZo.Utils.GetChildObjects(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLayer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			// The Lua number is read as a double and cast to int, which truncates toward zero. For
			// example, 5.9 becomes layer 5 and -1.5 becomes -1.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			TordeZo.Utils.SetLayer(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CountFormula(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			// The formula string and a TordeZo.Data object are both required. The double result is
			// pushed as a Lua number.
			TordeZo.Data arg1 = (TordeZo.Data)ToLua.CheckObject<TordeZo.Data>(L, 2);
			double o = TordeZo.Utils.CountFormula(arg0, arg1);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
