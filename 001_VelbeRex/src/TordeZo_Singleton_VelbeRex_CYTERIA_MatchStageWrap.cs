/*
 * Registers Singleton<MatchStage> with Lua and implements its two entry points. New constructs the
 * type only when called with no arguments, and the Instance getter pushes the static property's
 * value. Errors in either path are caught and converted by toluaL_exception.
 */
using System;

/// <summary>
/// Lua binding for TordeZo.Singleton&lt;VelbeRex.CYTERIA.MatchStage&gt;, registered as
/// Singleton_VelbeRex_CYTERIA_MatchStage.
/// </summary>
public class TordeZo_Singleton_VelbeRex_CYTERIA_MatchStageWrap
{
	public TordeZo_Singleton_VelbeRex_CYTERIA_MatchStageWrap()
    {}

	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(TordeZo.Singleton<VelbeRex.CYTERIA.MatchStage>), typeof(System.Object), "Singleton_VelbeRex_CYTERIA_MatchStage");
		L.RegFunction("New", _CreateTordeZo_Singleton_VelbeRex_CYTERIA_MatchStage);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// No setter is given, so on the Lua side Instance has a getter only.
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateTordeZo_Singleton_VelbeRex_CYTERIA_MatchStage(IntPtr L)
	{
		try
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				// The new object comes from the parameterless constructor and is pushed onto the
				// Lua stack as the single result.
				TordeZo.Singleton<VelbeRex.CYTERIA.MatchStage> obj = new TordeZo.Singleton<VelbeRex.CYTERIA.MatchStage>();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.Singleton<VelbeRex.CYTERIA.MatchStage>.New");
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
			LuaInterface.ToLua.PushObject(L, TordeZo.Singleton<VelbeRex.CYTERIA.MatchStage>.Instance);
            return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
    }
}
