/*
 * Registers SingletonMono<CoroutineProvider> in Lua under the explicit name
 * SingletonMono_TordeZo_CoroutineProvider with BaseMono as its parent. It exposes only tostring
 * and a read-only static Instance, which get_Instance pushes without reading any arguments.
 */
using System;
using LuaInterface;

public class TordeZo_SingletonMono_TordeZo_CoroutineProviderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TordeZo.SingletonMono<TordeZo.CoroutineProvider>), typeof(TordeZo.BaseMono), "SingletonMono_TordeZo_CoroutineProvider");
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, TordeZo.SingletonMono<TordeZo.CoroutineProvider>.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
