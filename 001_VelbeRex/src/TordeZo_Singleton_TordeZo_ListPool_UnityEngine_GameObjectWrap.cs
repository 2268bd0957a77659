/// <summary>
/// Exposes Singleton&lt;ListPool&lt;GameObject&gt;&gt; to Lua. Register adds a no-argument New, a
/// __tostring metamethod and an Instance getter. New wraps a freshly built Singleton object, while
/// Instance hands Lua the single pool that is shared with C#. Any exception thrown inside a
/// callback is passed to toluaL_exception, so it reaches the Lua side as an error.
/// </summary>
public class TordeZo_Singleton_TordeZo_ListPool_UnityEngine_GameObjectWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(TordeZo.Singleton<TordeZo.ListPool<UnityEngine.GameObject>>), typeof(System.Object), "Singleton_TordeZo_ListPool_UnityEngine_GameObject");
		L.RegFunction("New", _CreateTordeZo_Singleton_TordeZo_ListPool_UnityEngine_GameObject);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateTordeZo_Singleton_TordeZo_ListPool_UnityEngine_GameObject(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			// A count of 1 or more is rejected below with luaL_throw.
			if (count == 0)
			{
				// Each call to New yields a distinct wrapper object.
				TordeZo.Singleton<TordeZo.ListPool<UnityEngine.GameObject>> obj = new TordeZo.Singleton<TordeZo.ListPool<UnityEngine.GameObject>>();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.Singleton<TordeZo.ListPool<UnityEngine.GameObject>>.New");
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
			// C# and Lua both get this same lazily created pool object, so changes made from
			// either side are visible to the other.
			LuaInterface.ToLua.PushObject(L, TordeZo.Singleton<TordeZo.ListPool<UnityEngine.GameObject>>.Instance);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
