/// <summary>
/// Exposes Singleton&lt;LanguageManager&gt; to Lua. Register declares a Lua class with a New
/// constructor, a __tostring metamethod and an Instance property. Each callback returns the number
/// of values it pushed onto the Lua stack. C# exceptions are turned into Lua errors through
/// toluaL_exception.
/// </summary>
public class TordeZo_Singleton_TordeZo_LanguageManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(TordeZo.Singleton<TordeZo.LanguageManager>), typeof(System.Object), "Singleton_TordeZo_LanguageManager");
		L.RegFunction("New", _CreateTordeZo_Singleton_TordeZo_LanguageManager);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// No setter is passed, so Lua gets a getter for Instance and no setter.
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateTordeZo_Singleton_TordeZo_LanguageManager(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			// New takes no arguments, so a call with any argument raises a Lua error and creates
			// nothing.
			if (count == 0)
			{
				TordeZo.Singleton<TordeZo.LanguageManager> obj = new TordeZo.Singleton<TordeZo.LanguageManager>();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.Singleton<TordeZo.LanguageManager>.New");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Instance(System.IntPtr L)
	{
		try
		{
			// The first read from Lua creates the shared instance lazily, and later reads push
			// that same object.
			LuaInterface.ToLua.PushObject(L, TordeZo.Singleton<TordeZo.LanguageManager>.Instance);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
