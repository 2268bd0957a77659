/*
 * Binds the Database class into Lua so scripts can create databases and work with their tables and
 * records. Register sets up a Lua class table whose base is EventDispatcher. It maps each
 * script-visible name to a static callback and adds read-only Name and Tables properties. Each
 * callback reads its arguments from the Lua stack, with slot 1 holding the Database, converts the
 * rest to C# values, forwards the call, and pushes any result. Every callback turns a thrown
 * exception into a Lua error instead of letting it cross the native boundary.
 */
using System;
using TordeZo;
using LuaInterface;

public class TordeZo_DatabaseWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar call up to EndClass attaches to this class table, and
		// naming EventDispatcher as the base lets Lua objects reach members bound on that class
		// too.
		L.BeginClass(typeof(Database), typeof(EventDispatcher), null);
		L.RegFunction("AddTable", AddTable);
		L.RegFunction("GetTable", GetTable);
		L.RegFunction("DropTable", DropTable);
		L.RegFunction("HasTable", HasTable);
		L.RegFunction("GetRecord", GetRecord);
		L.RegFunction("Select", Select);
		L.RegFunction("Count", Count);
		L.RegFunction("Insert", Insert);
		L.RegFunction("Update", Update);
		L.RegFunction("UpdateByFunction", UpdateByFunction);
		L.RegFunction("Replace", Replace);
		L.RegFunction("Delete", Delete);
		L.RegFunction("DeleteByFunction", DeleteByFunction);
		L.RegFunction("TruncateTable", TruncateTable);
		L.RegFunction("Clear", Clear);
		// Scripts construct instances through Database.New, which maps to the constructor callback
		// below.
		L.RegFunction("New", _CreateTordeZo_Database);
		// Lets Lua's tostring work on a Database by delegating to ToLua's generic conversion.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// A null setter makes Name and Tables readable but not assignable from Lua.
		L.RegVar("Name", get_Name, null);
		L.RegVar("Tables", get_Tables, null);
		L.EndClass();
	}

	/// <summary>
	/// Static methods handed to native Lua as callbacks need this attribute under ahead-of-time
	/// compilation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTordeZo_Database(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// New is called with a dot, so no self is on the stack: Database.New("main") gives a
			// count of 1, while any other count raises an error.
			if (count == 1)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				Database obj = new Database(arg0);
				// The return value is the number of values pushed for Lua to receive.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.Database.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddTable(IntPtr L)
	{
		try
		{
			// A colon call such as db:AddTable(t) puts db in slot 1 and t in slot 2, hence exactly
			// two.
			ToLua.CheckArgsCount(L, 2);
			Database obj = (Database)ToLua.CheckObject<Database>(L, 1);
			ITable arg0 = (ITable)ToLua.CheckObject<ITable>(L, 2);
			obj.AddTable(arg0);
			// Returning 0 gives the Lua caller no results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Database obj = (Database)ToLua.CheckObject<Database>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			ITable o = obj.GetTable(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DropTable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Database obj = (Database)ToLua.CheckObject<Database>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.DropTable(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasTable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Database obj = (Database)ToLua.CheckObject<Database>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			System.Boolean o = obj.HasTable(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRecord(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The overload is chosen by argument count: two means a table name only, three adds a
			// key.
			if (count == 2)
			{
				Database obj = (Database)ToLua.CheckObject<Database>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				IData o = obj.GetRecord(arg0);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3)
			{
				Database obj = (Database)ToLua.CheckObject<Database>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				// ToVarObject accepts any Lua value without a type check, so the key reaches
				// GetRecord as whatever C# object that value maps to.
				System.Object arg1 = ToLua.ToVarObject(L, 3);
				IData o = obj.GetRecord(arg0, arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.Database.GetRecord");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Select(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Omitted trailing arguments are filled in, so db:Select("items", f) becomes
			// Select("items", f, null, 0).
			if (count == 3)
			{
				Database obj = (Database)ToLua.CheckObject<Database>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				// CheckDelegate wraps the Lua function as a Func<IData, bool>, so the predicate
				// runs as Lua code each time Select calls it.
				Func<IData, bool> arg1 = (Func<IData, bool>)ToLua.CheckDelegate<Func<IData, bool>>(L, 3);
				System.Collections.Generic.IList<IData> o = obj.Select(arg0, arg1, null, 0);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4)
			{
				Database obj = (Database)ToLua.CheckObject<Database>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				Func<IData, bool> arg1 = (Func<IData, bool>)ToLua.CheckDelegate<Func<IData, bool>>(L, 3);
				System.Collections.Generic.List<IData> arg2 = (System.Collections.Generic.List<IData>)ToLua.CheckObject(L, 4, typeof(System.Collections.Generic.List<IData>));
				System.Collections.Generic.IList<IData> o = obj.Select(arg0, arg1, arg2, 0);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				Database obj = (Database)ToLua.CheckObject<Database>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				Func<IData, bool> arg1 = (Func<IData, bool>)ToLua.CheckDelegate<Func<IData, bool>>(L, 3);
				System.Collections.Generic.List<IData> arg2 = (System.Collections.Generic.List<IData>)ToLua.CheckObject(L, 4, typeof(System.Collections.Generic.List<IData>));
				// luaL_checknumber yields a double, and the cast truncates toward zero, so 2.7
				// arrives as 2.
				System.Int32 arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
				System.Collections.Generic.IList<IData> o = obj.Select(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.Database.Select");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Count(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// As with Select, three arguments pass 0 for the last parameter and four pass the
			// given number.
			if (count == 3)
			{
				Database obj = (Database)ToLua.CheckObject<Database>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				Func<IData, bool> arg1 = (Func<IData, bool>)ToLua.CheckDelegate<Func<IData, bool>>(L, 3);
				System.Int32 o = obj.Count(arg0, arg1, 0);
				// The int is pushed as a Lua integer.
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4)
			{
				Database obj = (Database)ToLua.CheckObject<Database>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				Func<IData, bool> arg1 = (Func<IData, bool>)ToLua.CheckDelegate<Func<IData, bool>>(L, 3);
				System.Int32 arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				System.Int32 o = obj.Count(arg0, arg1, arg2);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.Database.Count");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Insert(IntPtr L)
	{
		try
		{
			// Exactly three stack slots are needed: self, table name and record.
			ToLua.CheckArgsCount(L, 3);
			Database obj = (Database)ToLua.CheckObject<Database>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			// The record must already be an IData userdata, so a plain Lua table fails this check.
			IData arg1 = (IData)ToLua.CheckObject<IData>(L, 3);
			System.Boolean o = obj.Insert(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			Database obj = (Database)ToLua.CheckObject<Database>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			// The key is taken untyped, as in GetRecord.
			System.Object arg1 = ToLua.ToVarObject(L, 3);
			IData arg2 = (IData)ToLua.CheckObject<IData>(L, 4);
			IData o = obj.Update(arg0, arg1, arg2);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateByFunction(IntPtr L)
	{
		try
		{
			// Four slots: self, table name, Lua predicate and the record passed to
			// UpdateByFunction.
			ToLua.CheckArgsCount(L, 4);
			Database obj = (Database)ToLua.CheckObject<Database>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			Func<IData, bool> arg1 = (Func<IData, bool>)ToLua.CheckDelegate<Func<IData, bool>>(L, 3);
			IData arg2 = (IData)ToLua.CheckObject<IData>(L, 4);
			System.Boolean o = obj.UpdateByFunction(arg0, arg1, arg2);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Replace(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Database obj = (Database)ToLua.CheckObject<Database>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			IData arg1 = (IData)ToLua.CheckObject<IData>(L, 3);
			// Whatever IData Replace returns is pushed back to Lua.
			IData o = obj.Replace(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Delete(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Database obj = (Database)ToLua.CheckObject<Database>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			// The key is again converted without a type check before Delete gets it.
			System.Object arg1 = ToLua.ToVarObject(L, 3);
			System.Boolean o = obj.Delete(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DeleteByFunction(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Database obj = (Database)ToLua.CheckObject<Database>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			// The Lua function is wrapped as the predicate for DeleteByFunction.
			Func<IData, bool> arg1 = (Func<IData, bool>)ToLua.CheckDelegate<Func<IData, bool>>(L, 3);
			System.Boolean o = obj.DeleteByFunction(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TruncateTable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Database obj = (Database)ToLua.CheckObject<Database>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			// Pushes nothing, so the Lua call yields no result.
			obj.TruncateTable(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			// Clear takes only self.
			ToLua.CheckArgsCount(L, 1);
			Database obj = (Database)ToLua.CheckObject<Database>(L, 1);
			obj.Clear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Name(IntPtr L)
	{
		// Declared outside the try so the catch can pass it to toluaL_exception, which pairs it
		// with the "nil value" message for a failed index.
		object o = null;

		try
		{
			// Unlike the methods above, the getter reads slot 1 with ToObject and casts it
			// directly, so a wrong or nil object surfaces as an exception in the catch.
			o = ToLua.ToObject(L, 1);
			Database obj = (Database)o;
			System.String ret = obj.Name;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Name on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Tables(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Database obj = (Database)o;
			System.Collections.Generic.IDictionary<System.String, ITable> ret = obj.Tables;
			// The dictionary is pushed as an object, so Lua gets a userdata rather than a
			// converted Lua table.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// Same reporting path as get_Name, with the message naming Tables.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Tables on a nil value");
		}
	}
}
