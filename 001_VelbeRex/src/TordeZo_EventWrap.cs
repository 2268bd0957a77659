/*
 * Binds TordeZo.Event so Lua can build events and read them back. New chooses among three
 * constructors by how many arguments it gets. Type, Params and Target are registered with getters
 * only, so through this binding an event cannot be changed once it is built.
 */
using System;
using LuaInterface;

public class TordeZo_EventWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TordeZo.Event), typeof(object), null);
		L.RegFunction("New", _CreateTordeZo_Event);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Type", get_Type, null);
		L.RegVar("Params", get_Params, null);
		L.RegVar("Target", get_Target, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTordeZo_Event(IntPtr L)
	{
		try
		{
			// One argument gives a type string alone, two add one value, and three add a second.
			// For example, Event.New('hit', 5, unit) has count 3: 'hit' is checked as a string,
			// while 5 and unit are taken as plain objects by ToVarObject.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				string arg0 = ToLua.CheckString(L, 1);
				TordeZo.Event o = new TordeZo.Event(arg0);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				object arg1 = ToLua.ToVarObject(L, 2);
				TordeZo.Event o = new TordeZo.Event(arg0, arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3)
			{
				string arg0 = ToLua.CheckString(L, 1);
				object arg1 = ToLua.ToVarObject(L, 2);
				object arg2 = ToLua.ToVarObject(L, 3);
				TordeZo.Event o = new TordeZo.Event(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.Event.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Type(IntPtr L)
	{
		object o = null;

		try
		{
			// The receiver is taken without a type check. If it is nil or not an Event, the cast
			// or access throws and the catch builds the 'attempt to index Type' message.
			o = ToLua.ToObject(L, 1);
			TordeZo.Event obj = (TordeZo.Event)o;
			string ret = obj.Type;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Type on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Params(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.Event obj = (TordeZo.Event)o;
			object ret = obj.Params;
			// Params and Target are typed as object, so the general Push decides their Lua form
			// from their runtime type.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Params on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Target(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.Event obj = (TordeZo.Event)o;
			object ret = obj.Target;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Target on a nil value");
		}
	}
}
