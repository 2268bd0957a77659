/// <summary>
/// Exposes Singleton&lt;ListPool&lt;IData&gt;&gt; to Lua in the same way as the other singleton
/// wrappers. Register must run between BeginClass and EndClass on the given LuaState so that New,
/// __tostring and the Instance getter attach to this class. Each callback either pushes one value
/// and returns 1, or reports an error to Lua.
/// </summary>
public class TordeZo_Singleton_TordeZo_ListPool_TordeZo_IDataWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(TordeZo.Singleton<TordeZo.ListPool<TordeZo.IData>>), typeof(System.Object), "Singleton_TordeZo_ListPool_TordeZo_IData");
		L.RegFunction("New", _CreateTordeZo_Singleton_TordeZo_ListPool_TordeZo_IData);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Instance is registered with a getter only.
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateTordeZo_Singleton_TordeZo_ListPool_TordeZo_IData(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			// lua_gettop counts the arguments, so New() succeeds only when it is called with none.
			if (count == 0)
			{
				// This builds a separate Singleton object, which is not the shared instance that
				// Instance returns.
				TordeZo.Singleton<TordeZo.ListPool<TordeZo.IData>> obj = new TordeZo.Singleton<TordeZo.ListPool<TordeZo.IData>>();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.Singleton<TordeZo.ListPool<TordeZo.IData>>.New");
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
			// This reads the static Instance, which creates the ListPool<IData> on first use.
			LuaInterface.ToLua.PushObject(L, TordeZo.Singleton<TordeZo.ListPool<TordeZo.IData>>.Instance);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
