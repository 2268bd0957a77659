/*
 * Registers SingletonMono<PopupManager> in Lua under the explicit name
 * SingletonMono_VelbeRex_CYTERIA_PopupManager with BaseMono as its parent. It exposes tostring and
 * a read-only static Instance; get_Instance pushes that value and converts exceptions to Lua
 * errors.
 */
using System;
using LuaInterface;

public class TordeZo_SingletonMono_VelbeRex_CYTERIA_PopupManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TordeZo.SingletonMono<VelbeRex.CYTERIA.PopupManager>), typeof(TordeZo.BaseMono), "SingletonMono_VelbeRex_CYTERIA_PopupManager");
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, TordeZo.SingletonMono<VelbeRex.CYTERIA.PopupManager>.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
