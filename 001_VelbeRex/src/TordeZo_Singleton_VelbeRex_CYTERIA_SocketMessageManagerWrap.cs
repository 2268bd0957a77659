/*
 * Connects Singleton<SocketMessageManager> to Lua. Register is called with a LuaState to open the
 * class with BeginClass, add New, __tostring and Instance, and then close it with EndClass.
 * Afterwards scripts reach the two static callbacks below through the native LuaCSFunction
 * interface.
 */
using System;

/// <summary>
/// Lua binding for TordeZo.Singleton&lt;VelbeRex.CYTERIA.SocketMessageManager&gt;; scripts get New,
/// tostring and a read-only Instance.
/// </summary>
public class TordeZo_Singleton_VelbeRex_CYTERIA_SocketMessageManagerWrap
{
	public TordeZo_Singleton_VelbeRex_CYTERIA_SocketMessageManagerWrap()
    {}

	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(TordeZo.Singleton<VelbeRex.CYTERIA.SocketMessageManager>), typeof(System.Object), "Singleton_VelbeRex_CYTERIA_SocketMessageManager");
		L.RegFunction("New", _CreateTordeZo_Singleton_VelbeRex_CYTERIA_SocketMessageManager);
		// __tostring uses the shared ToLua.op_ToString handler rather than a callback in this
		// class.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateTordeZo_Singleton_VelbeRex_CYTERIA_SocketMessageManager(IntPtr L)
	{
		try
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// With two arguments, for instance, count is 2 and the call ends in luaL_throw with
			// the ctor message.
			if (count == 0)
			{
				TordeZo.Singleton<VelbeRex.CYTERIA.SocketMessageManager> obj = new TordeZo.Singleton<VelbeRex.CYTERIA.SocketMessageManager>();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.Singleton<VelbeRex.CYTERIA.SocketMessageManager>.New");
			}
        }
		catch (System.Exception e)
        {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_Instance(IntPtr L)
	{
		try
		{
			// No stack arguments are inspected; one value is pushed and the return of 1 reports
			// it.
			LuaInterface.ToLua.PushObject(L, TordeZo.Singleton<VelbeRex.CYTERIA.SocketMessageManager>.Instance);
            return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
    }
}
