/*
 * Exposes the notifier to Lua, with EventDispatcher as its Lua base. SendNotification is one Lua
 * function that picks among three C# overloads by how many values are on the stack. New builds a
 * notifier with no arguments.
 */
using System;
using LuaInterface;

public class TordeZo_NotifierWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TordeZo.Notifier), typeof(TordeZo.EventDispatcher), null);
		L.RegFunction("SendNotification", SendNotification);
		L.RegFunction("New", _CreateTordeZo_Notifier);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendNotification(IntPtr L)
	{
		try
		{
			// The stack count includes the notifier itself, so 2 means name only, 3 adds one
			// payload and 4 adds two.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				TordeZo.Notifier obj = (TordeZo.Notifier)ToLua.CheckObject<TordeZo.Notifier>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				obj.SendNotification(arg0);
				return 0;
			}
			else if (count == 3)
			{
				TordeZo.Notifier obj = (TordeZo.Notifier)ToLua.CheckObject<TordeZo.Notifier>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// Payload values are read without a type check, so any Lua value, including nil,
				// is passed on as an object.
				object arg1 = ToLua.ToVarObject(L, 3);
				obj.SendNotification(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				TordeZo.Notifier obj = (TordeZo.Notifier)ToLua.CheckObject<TordeZo.Notifier>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				object arg1 = ToLua.ToVarObject(L, 3);
				object arg2 = ToLua.ToVarObject(L, 4);
				obj.SendNotification(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// One value, or more than four, matches no overload and raises a Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.Notifier.SendNotification");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTordeZo_Notifier(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				TordeZo.Notifier o = new TordeZo.Notifier();
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.Notifier.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
