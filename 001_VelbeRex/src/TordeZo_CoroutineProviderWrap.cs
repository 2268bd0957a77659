/*
 * Exposes the delayed-call pair of the CoroutineProvider singleton to Lua, with SingletonMono of
 * the same type registered as its base. CallLater hands Lua an integer handle, and CancelCallLater
 * takes that same integer to cancel the call.
 */
using System;
using LuaInterface;

public class TordeZo_CoroutineProviderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TordeZo.CoroutineProvider), typeof(TordeZo.SingletonMono<TordeZo.CoroutineProvider>), null);
		L.RegFunction("CallLater", CallLater);
		L.RegFunction("CancelCallLater", CancelCallLater);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CallLater(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			TordeZo.CoroutineProvider obj = (TordeZo.CoroutineProvider)ToLua.CheckObject<TordeZo.CoroutineProvider>(L, 1);
			System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
			// The delay is read as a Lua number and narrowed to float before it is passed on.
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			int o = obj.CallLater(arg0, arg1);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CancelCallLater(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.CoroutineProvider obj = (TordeZo.CoroutineProvider)ToLua.CheckObject<TordeZo.CoroutineProvider>(L, 1);
			// The handle is cast from double to int, so Lua should pass back exactly the integer
			// that CallLater returned.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.CancelCallLater(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
