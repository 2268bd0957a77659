/*
 * Exposes TordeZo.Table to Lua through the ToLua binding. Register declares the class with
 * EventDispatcher as its base and maps each Lua name to one of the static callbacks below. Each
 * callback reads its arguments from the Lua stack by position, with slot 1 holding the table
 * itself. It then calls the matching Table member, pushes any result, and returns how many values
 * it pushed. Overloaded methods pick a branch from the stack height given by lua_gettop and fill
 * omitted trailing arguments with null or 0. Exceptions are turned into Lua errors by
 * toluaL_exception instead of crossing back into native code.
 */
using System;
using UnityEngine;
using LuaInterface;
using System.Collections.Generic;

public class TordeZo_TableWrap
{
	public static void Register(LuaState L)
	{
		// Passing the base type lets lookups of names not registered here fall through to
		// EventDispatcher's members; every registration up to EndClass attaches to this class.
		L.BeginClass(typeof(TordeZo.Table), typeof(TordeZo.EventDispatcher));
		L.RegFunction("SetDatabase", SetDatabase);
		L.RegFunction("HasRecord", HasRecord);
		L.RegFunction("GetRecord", GetRecord);
		L.RegFunction("ToDataList", ToDataList);
		L.RegFunction("Select", Select);
		L.RegFunction("Count", Count);
		L.RegFunction("Insert", Insert);
		L.RegFunction("Update", Update);
		L.RegFunction("UpdateByFunction", UpdateByFunction);
		L.RegFunction("Replace", Replace);
		L.RegFunction("Delete", Delete);
		L.RegFunction("DeleteByFunction", DeleteByFunction);
		L.RegFunction("Truncate", Truncate);
		// Lua builds instances with Table.New(name, ...), which is routed to the constructor
		// callback.
		L.RegFunction("New", _CreateTordeZo_Table);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each property has a getter and a null setter, so Lua can read these four values but not
		// assign them.
		L.RegVar("Database", get_Database, null);
		L.RegVar("Name", get_Name, null);
		L.RegVar("IndexFields", get_IndexFields, null);
		L.RegVar("Records", get_Records, null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets the native Lua runtime call this static method through the LuaCSFunction
	/// delegate type.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateTordeZo_Table(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// A single argument selects Table(name); for example, Table.New("items") leaves a
			// stack height of 1.
			if (count == 1)
			{
				string arg0 = ToLua.CheckString(L, 1);
				TordeZo.Table obj = new TordeZo.Table(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string[]>(L, 2))
			{
				// Reached when the second argument passes the string[] check, which runs before
				// the plain-string check, so an array argument always takes this constructor.
				string arg0 = ToLua.CheckString(L, 1);
				string[] arg1 = ToLua.ToStringArray(L, 2);
				TordeZo.Table obj = new TordeZo.Table(arg0, arg1);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string>(L, 2))
			{
				// Reached when the second argument is a single string, which selects the
				// two-string constructor.
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.ToString(L, 2);
				TordeZo.Table obj = new TordeZo.Table(arg0, arg1);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any other shape, such as three arguments or a number in slot 2, raises a Lua
				// error naming the constructor.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.Table.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetDatabase(IntPtr L)
	{
		try
		{
			// Exactly two values are required: the table and the database. Nothing is pushed, so
			// the callback returns 0.
			ToLua.CheckArgsCount(L, 2);
			TordeZo.Table obj = (TordeZo.Table)ToLua.CheckObject<TordeZo.Table>(L, 1);
			TordeZo.IDatabase arg0 = (TordeZo.IDatabase)ToLua.CheckObject<TordeZo.IDatabase>(L, 2);
			obj.SetDatabase(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int HasRecord(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.Table obj = (TordeZo.Table)ToLua.CheckObject<TordeZo.Table>(L, 1);
			// ToVarObject takes the key as whatever Lua value was passed, so strings, numbers and
			// userdata all reach HasRecord without a type check.
			object arg0 = ToLua.ToVarObject(L, 2);
			bool o = obj.HasRecord(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetRecord(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// With only the table on the stack, GetRecord is called with null as its key.
			if (count == 1)
			{
				TordeZo.Table obj = (TordeZo.Table)ToLua.CheckObject<TordeZo.Table>(L, 1);
				TordeZo.IData o = obj.GetRecord(null);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2)
			{
				TordeZo.Table obj = (TordeZo.Table)ToLua.CheckObject<TordeZo.Table>(L, 1);
				object arg0 = ToLua.ToVarObject(L, 2);
				TordeZo.IData o = obj.GetRecord(arg0);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.Table.GetRecord");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ToDataList(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				TordeZo.Table obj = (TordeZo.Table)ToLua.CheckObject<TordeZo.Table>(L, 1);
				// Without a list argument, null is passed in its place.
				List<TordeZo.IData> o = obj.ToDataList(null);
				ToLua.PushSealed(L, o);
				return 1;
			}
			else if (count == 2)
			{
				TordeZo.Table obj = (TordeZo.Table)ToLua.CheckObject<TordeZo.Table>(L, 1);
				List<TordeZo.IData> arg0 = (List<TordeZo.IData>)ToLua.CheckObject(L, 2, typeof(List<TordeZo.IData>));
				List<TordeZo.IData> o = obj.ToDataList(arg0);
				ToLua.PushSealed(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.Table.ToDataList");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Select(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The stack height picks how many trailing Select arguments come from Lua. For
			// example, tbl:Select(fn, list) has height 3 and calls Select(fn, list, 0).
			if (count == 2)
			{
				TordeZo.Table obj = (TordeZo.Table)ToLua.CheckObject<TordeZo.Table>(L, 1);
				// CheckDelegate turns the Lua function in slot 2 into a Func<IData, bool> that
				// Select can call for each record.
				System.Func<TordeZo.IData, bool> arg0 = (System.Func<TordeZo.IData, bool>)ToLua.CheckDelegate<System.Func<TordeZo.IData, bool>>(L, 2);
				List<TordeZo.IData> o = obj.Select(arg0, null, 0);
				ToLua.PushSealed(L, o);
				return 1;
			}
			else if (count == 3)
			{
				TordeZo.Table obj = (TordeZo.Table)ToLua.CheckObject<TordeZo.Table>(L, 1);
				System.Func<TordeZo.IData, bool> arg0 = (System.Func<TordeZo.IData, bool>)ToLua.CheckDelegate<System.Func<TordeZo.IData, bool>>(L, 2);
				List<TordeZo.IData> arg1 = (List<TordeZo.IData>)ToLua.CheckObject(L, 3, typeof(List<TordeZo.IData>));
				List<TordeZo.IData> o = obj.Select(arg0, arg1, 0);
				ToLua.PushSealed(L, o);
				return 1;
			}
			else if (count == 4)
			{
				TordeZo.Table obj = (TordeZo.Table)ToLua.CheckObject<TordeZo.Table>(L, 1);
				System.Func<TordeZo.IData, bool> arg0 = (System.Func<TordeZo.IData, bool>)ToLua.CheckDelegate<System.Func<TordeZo.IData, bool>>(L, 2);
				List<TordeZo.IData> arg1 = (List<TordeZo.IData>)ToLua.CheckObject(L, 3, typeof(List<TordeZo.IData>));
				// luaL_checknumber returns a double, and the cast truncates toward zero, so 2.9
				// becomes 2.
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				List<TordeZo.IData> o = obj.Select(arg0, arg1, arg2);
				ToLua.PushSealed(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.Table.Select");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Count(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// A predicate alone calls Count with 0 as its second argument.
			if (count == 2)
			{
				TordeZo.Table obj = (TordeZo.Table)ToLua.CheckObject<TordeZo.Table>(L, 1);
				System.Func<TordeZo.IData, bool> arg0 = (System.Func<TordeZo.IData, bool>)ToLua.CheckDelegate<System.Func<TordeZo.IData, bool>>(L, 2);
				int o = obj.Count(arg0, 0);
				// The count goes back to Lua as an integer, not a float.
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				TordeZo.Table obj = (TordeZo.Table)ToLua.CheckObject<TordeZo.Table>(L, 1);
				System.Func<TordeZo.IData, bool> arg0 = (System.Func<TordeZo.IData, bool>)ToLua.CheckDelegate<System.Func<TordeZo.IData, bool>>(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				int o = obj.Count(arg0, arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.Table.Count");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Insert(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.Table obj = (TordeZo.Table)ToLua.CheckObject<TordeZo.Table>(L, 1);
			TordeZo.IData arg0 = (TordeZo.IData)ToLua.CheckObject<TordeZo.IData>(L, 2);
			// Insert's boolean result is pushed as a Lua boolean.
			bool o = obj.Insert(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		try
		{
			// The order is table, key, then new record. The key in slot 2 may be any Lua value,
			// but slot 3 must be an IData.
			ToLua.CheckArgsCount(L, 3);
			TordeZo.Table obj = (TordeZo.Table)ToLua.CheckObject<TordeZo.Table>(L, 1);
			object arg0 = ToLua.ToVarObject(L, 2);
			TordeZo.IData arg1 = (TordeZo.IData)ToLua.CheckObject<TordeZo.IData>(L, 3);
			// The IData that Update returns is pushed back to the caller.
			TordeZo.IData o = obj.Update(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateByFunction(IntPtr L)
	{
		try
		{
			// Slot 2 must be a Lua function used as the predicate, and slot 3 the IData to apply.
			ToLua.CheckArgsCount(L, 3);
			TordeZo.Table obj = (TordeZo.Table)ToLua.CheckObject<TordeZo.Table>(L, 1);
			System.Func<TordeZo.IData, bool> arg0 = (System.Func<TordeZo.IData, bool>)ToLua.CheckDelegate<System.Func<TordeZo.IData, bool>>(L, 2);
			TordeZo.IData arg1 = (TordeZo.IData)ToLua.CheckObject<TordeZo.IData>(L, 3);
			bool o = obj.UpdateByFunction(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Replace(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.Table obj = (TordeZo.Table)ToLua.CheckObject<TordeZo.Table>(L, 1);
			TordeZo.IData arg0 = (TordeZo.IData)ToLua.CheckObject<TordeZo.IData>(L, 2);
			// The IData that Replace returns is pushed back to Lua.
			TordeZo.IData o = obj.Replace(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Delete(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.Table obj = (TordeZo.Table)ToLua.CheckObject<TordeZo.Table>(L, 1);
			// As in HasRecord, the key is taken untyped, so any Lua value can be used to delete by
			// key.
			object arg0 = ToLua.ToVarObject(L, 2);
			bool o = obj.Delete(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DeleteByFunction(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.Table obj = (TordeZo.Table)ToLua.CheckObject<TordeZo.Table>(L, 1);
			// The Lua function in slot 2 becomes the predicate that chooses which records
			// DeleteByFunction removes.
			System.Func<TordeZo.IData, bool> arg0 = (System.Func<TordeZo.IData, bool>)ToLua.CheckDelegate<System.Func<TordeZo.IData, bool>>(L, 2);
			bool o = obj.DeleteByFunction(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Truncate(IntPtr L)
	{
		try
		{
			// Only the table is accepted, and nothing is pushed, hence the return of 0.
			ToLua.CheckArgsCount(L, 1);
			TordeZo.Table obj = (TordeZo.Table)ToLua.CheckObject<TordeZo.Table>(L, 1);
			obj.Truncate();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Database(IntPtr L)
	{
		// Declared outside the try so the catch can pass the read target, which may be null, to
		// toluaL_exception along with this property's nil-index message.
		object obj = null;

		try
		{
			// Getters use ToObject and a direct cast rather than CheckObject. A value of the wrong
			// type throws InvalidCastException, which the catch turns into a Lua error.
			obj = ToLua.ToObject(L, 1);
			TordeZo.Table target = (TordeZo.Table)obj;
			TordeZo.IDatabase ret = target.Database;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Database on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Name(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			TordeZo.Table target = (TordeZo.Table)obj;
			string ret = target.Name;
			// Name is pushed as a Lua string.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Name on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IndexFields(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			TordeZo.Table target = (TordeZo.Table)obj;
			string[] ret = target.IndexFields;
			// The cast to Array selects ToLua's Push overload for arrays.
			ToLua.Push(L, (Array)ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index IndexFields on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Records(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			TordeZo.Table target = (TordeZo.Table)obj;
			// Records is pushed as the dictionary object itself, keyed by object, so Lua indexes
			// the C# dictionary rather than a copied Lua table.
			System.Collections.Generic.IDictionary<object, TordeZo.IData> ret = target.Records;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Records on a nil value");
		}
	}
}
