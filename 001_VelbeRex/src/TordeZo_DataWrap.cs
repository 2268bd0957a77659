/*
 * Makes TordeZo.Data usable from Lua as a key-value store. Its untyped Get and Set and its typed
 * getters are each reached through a static callback. Keys are always checked as Lua strings in
 * slot 2. Values given to Set, and values returned from Get or Clone, pass through ToLua's general
 * object conversion rather than a typed check. The typed getters push native Lua values, while
 * ToDataList and Keys hand back C# collections as objects. Data.New takes no arguments.
 */
using System;
using LuaInterface;

public class TordeZo_DataWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TordeZo.Data), typeof(object), null);
		L.RegFunction("Get", Get);
		L.RegFunction("Set", Set);
		L.RegFunction("GetString", GetString);
		L.RegFunction("GetInt", GetInt);
		L.RegFunction("GetFloat", GetFloat);
		L.RegFunction("GetBool", GetBool);
		L.RegFunction("ToDataList", ToDataList);
		L.RegFunction("Clone", Clone);
		L.RegFunction("New", _CreateTordeZo_Data);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Keys", get_Keys, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get(IntPtr L)
	{
		try
		{
			// The receiver is in slot 1 and the key in slot 2. The value found is pushed with the
			// general Push, so its Lua type follows the runtime type of what was stored.
			ToLua.CheckArgsCount(L, 2);
			TordeZo.Data obj = (TordeZo.Data)ToLua.CheckObject<TordeZo.Data>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			object o = obj.Get(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Set(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			TordeZo.Data obj = (TordeZo.Data)ToLua.CheckObject<TordeZo.Data>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// ToVarObject accepts whatever Lua value is in slot 3, so no type check is made on
			// what gets stored.
			object arg1 = ToLua.ToVarObject(L, 3);
			obj.Set(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.Data obj = (TordeZo.Data)ToLua.CheckObject<TordeZo.Data>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string o = obj.GetString(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.Data obj = (TordeZo.Data)ToLua.CheckObject<TordeZo.Data>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			int o = obj.GetInt(arg0);
			// The result is pushed as a Lua integer. GetFloat below pushes a number and GetBool a
			// boolean, so each typed getter fixes the Lua type it returns.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFloat(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.Data obj = (TordeZo.Data)ToLua.CheckObject<TordeZo.Data>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			float o = obj.GetFloat(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBool(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.Data obj = (TordeZo.Data)ToLua.CheckObject<TordeZo.Data>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			bool o = obj.GetBool(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToDataList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TordeZo.Data obj = (TordeZo.Data)ToLua.CheckObject<TordeZo.Data>(L, 1);
			System.Collections.Generic.List<TordeZo.IData> o = obj.ToDataList();
			// The List<IData> is pushed as a C# object, not converted into a Lua table.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clone(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TordeZo.Data obj = (TordeZo.Data)ToLua.CheckObject<TordeZo.Data>(L, 1);
			// Clone is typed as returning object, so the general Push decides how the copy appears
			// in Lua.
			object o = obj.Clone();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTordeZo_Data(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the parameterless constructor is bound, and passing anything to New raises a
			// Lua error.
			if (count == 0)
			{
				TordeZo.Data o = new TordeZo.Data();
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.Data.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Keys(IntPtr L)
	{
		object o = null;

		try
		{
			// Keys is read-only from Lua. A nil or wrong receiver makes the access throw, and the
			// catch reports 'attempt to index Keys on a nil value'.
			o = ToLua.ToObject(L, 1);
			TordeZo.Data obj = (TordeZo.Data)o;
			System.Collections.Generic.ICollection<string> ret = obj.Keys;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Keys on a nil value");
		}
	}
}
