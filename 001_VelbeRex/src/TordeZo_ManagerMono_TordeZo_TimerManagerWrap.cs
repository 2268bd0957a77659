/*
 * Binds ManagerMono specialised for TimerManager to Lua, with SingletonMono of TimerManager as its
 * base. Lua may read facade; no setter is registered, so it cannot be assigned.
 */
using System;
using LuaInterface;

public class TordeZo_ManagerMono_TordeZo_TimerManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TordeZo.ManagerMono<TordeZo.TimerManager>), typeof(TordeZo.SingletonMono<TordeZo.TimerManager>), "ManagerMono_TordeZo_TimerManager");
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("facade", get_facade, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_facade(IntPtr L)
	{
		// Held outside the try so the catch can hand it to the error helper, which reports
		// indexing facade on a nil value.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.ManagerMono<TordeZo.TimerManager> obj = (TordeZo.ManagerMono<TordeZo.TimerManager>)o;
			TordeZo.IFacade ret = obj.facade;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index facade on a nil value");
		}
	}
}
