/*
 * Binds ManagerMono specialised for SoundManager to Lua, with SingletonMono of SoundManager as its
 * Lua base. The facade property is registered with a getter only, and string conversion is also
 * provided.
 */
using System;
using LuaInterface;

public class TordeZo_ManagerMono_VelbeRex_CYTERIA_SoundManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TordeZo.ManagerMono<VelbeRex.CYTERIA.SoundManager>), typeof(TordeZo.SingletonMono<VelbeRex.CYTERIA.SoundManager>), "ManagerMono_VelbeRex_CYTERIA_SoundManager");
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("facade", get_facade, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_facade(IntPtr L)
	{
		// Placed outside the try so the error path can give the receiver to the helper, which
		// reports indexing facade on a nil value.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.ManagerMono<VelbeRex.CYTERIA.SoundManager> obj = (TordeZo.ManagerMono<VelbeRex.CYTERIA.SoundManager>)o;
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
