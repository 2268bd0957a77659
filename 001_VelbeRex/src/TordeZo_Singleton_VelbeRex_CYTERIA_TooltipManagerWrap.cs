/*
 * Makes Singleton<TooltipManager> usable from Lua by registering a class whose New and Instance
 * entries point at the static callbacks here. The constructor callback checks the argument count
 * before creating anything, and the getter returns the static Instance value. Both wrap their work
 * in try/catch so failures surface as Lua errors.
 */
using System;

/// <summary>
/// Lua binding for TordeZo.Singleton&lt;VelbeRex.CYTERIA.TooltipManager&gt;, registered as
/// Singleton_VelbeRex_CYTERIA_TooltipManager.
/// </summary>
public class TordeZo_Singleton_VelbeRex_CYTERIA_TooltipManagerWrap
{
	public TordeZo_Singleton_VelbeRex_CYTERIA_TooltipManagerWrap()
    {}

	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(TordeZo.Singleton<VelbeRex.CYTERIA.TooltipManager>), typeof(System.Object), "Singleton_VelbeRex_CYTERIA_TooltipManager");
		L.RegFunction("New", _CreateTordeZo_Singleton_VelbeRex_CYTERIA_TooltipManager);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateTordeZo_Singleton_VelbeRex_CYTERIA_TooltipManager(IntPtr L)
	{
		try
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only an empty argument list builds an object; lua_gettop reports how many arguments
			// the script passed.
			if (count == 0)
			{
				TordeZo.Singleton<VelbeRex.CYTERIA.TooltipManager> obj = new TordeZo.Singleton<VelbeRex.CYTERIA.TooltipManager>();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.Singleton<VelbeRex.CYTERIA.TooltipManager>.New");
			}
        }
		catch (System.Exception e)
        {
			// toluaL_exception receives the caught exception, and its result is returned in place
			// of a value count.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_Instance(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushObject(L, TordeZo.Singleton<VelbeRex.CYTERIA.TooltipManager>.Instance);
            return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
    }
}
