/*
 * Exposes queueExecuteLimit on an EventManager to Lua as a read-write property, with
 * ManagerMono<EventManager> registered as the base. Both accessors take the receiver from slot 1
 * without a type check, so a nil or mismatched receiver surfaces as the 'attempt to index' error.
 */
using System;
using LuaInterface;

public class TordeZo_EventManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TordeZo.EventManager), typeof(TordeZo.ManagerMono<TordeZo.EventManager>), null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("queueExecuteLimit", get_queueExecuteLimit, set_queueExecuteLimit);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_queueExecuteLimit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.EventManager obj = (TordeZo.EventManager)o;
			int ret = obj.queueExecuteLimit;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index queueExecuteLimit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_queueExecuteLimit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.EventManager obj = (TordeZo.EventManager)o;
			// The new limit comes from slot 2 and is truncated to int, so 2.5 becomes 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.queueExecuteLimit = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index queueExecuteLimit on a nil value");
		}
	}
}
