/*
 * Binds Singleton<ResourceManager> into Lua. Register declares the class and its members between
 * BeginClass and EndClass, and the two static callbacks run when a script calls New or reads
 * Instance. Any .NET exception inside a callback is caught and passed to toluaL_exception rather
 * than crossing into native Lua code.
 */
using System;

/// <summary>
/// Exposes TordeZo.Singleton&lt;TordeZo.ResourceManager&gt; to Lua under the name
/// Singleton_TordeZo_ResourceManager.
/// </summary>
public class TordeZo_Singleton_TordeZo_ResourceManagerWrap
{
	public TordeZo_Singleton_TordeZo_ResourceManagerWrap()
    {}

	public static void Register(LuaInterface.LuaState L)
	{
		// All RegFunction and RegVar calls must sit between this BeginClass and the EndClass
		// below.
		L.BeginClass(typeof(TordeZo.Singleton<TordeZo.ResourceManager>), typeof(System.Object), "Singleton_TordeZo_ResourceManager");
		L.RegFunction("New", _CreateTordeZo_Singleton_TordeZo_ResourceManager);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateTordeZo_Singleton_TordeZo_ResourceManager(IntPtr L)
	{
		try
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Calling New with any argument, for example New(1), reaches the luaL_throw branch.
			if (count == 0)
			{
				TordeZo.Singleton<TordeZo.ResourceManager> obj = new TordeZo.Singleton<TordeZo.ResourceManager>();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.Singleton<TordeZo.ResourceManager>.New");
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
			LuaInterface.ToLua.PushObject(L, TordeZo.Singleton<TordeZo.ResourceManager>.Instance);
            return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
    }
}
