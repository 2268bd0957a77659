/*
 * Gives Lua scripts access to Singleton<UIManager> through a registered class with a constructor,
 * a tostring hook and a getter-only Instance field. Each callback reads its input from the Lua
 * stack and pushes at most one object back.
 */
using System;

/// <summary>
/// Lua binding for TordeZo.Singleton&lt;TordeZo.UIManager&gt;; the base is registered as
/// System.Object.
/// </summary>
public class TordeZo_Singleton_TordeZo_UIManagerWrap
{
	public TordeZo_Singleton_TordeZo_UIManagerWrap()
    {}

	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(TordeZo.Singleton<TordeZo.UIManager>), typeof(System.Object), "Singleton_TordeZo_UIManager");
		L.RegFunction("New", _CreateTordeZo_Singleton_TordeZo_UIManager);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
    }

    /// <summary>
    /// MonoPInvokeCallback marks the static method so native Lua can call it as a LuaCSFunction
    /// under ahead-of-time compilation.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateTordeZo_Singleton_TordeZo_UIManager(IntPtr L)
	{
		try
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				TordeZo.Singleton<TordeZo.UIManager> obj = new TordeZo.Singleton<TordeZo.UIManager>();
				LuaInterface.ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that one value, the pushed object, is the result.
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.Singleton<TordeZo.UIManager>.New");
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
			// No argument is read from the stack; whatever Instance yields is pushed as the single
			// result.
			LuaInterface.ToLua.PushObject(L, TordeZo.Singleton<TordeZo.UIManager>.Instance);
            return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
    }
}
