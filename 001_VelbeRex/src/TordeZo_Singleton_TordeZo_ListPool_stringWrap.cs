/*
 * Registers a Lua class for Singleton<ListPool<string>> and supplies the two native callbacks it
 * uses: a zero-argument constructor and a getter for the static Instance. Register must run on the
 * LuaState before any script touches the class. Both callbacks return the number of values they
 * left on the Lua stack.
 */
using System;

/// <summary>
/// Exposes TordeZo.Singleton&lt;TordeZo.ListPool&lt;string&gt;&gt; to Lua; scripts can build a new
/// wrapper or read the shared Instance.
/// </summary>
public class TordeZo_Singleton_TordeZo_ListPool_stringWrap
{
	public TordeZo_Singleton_TordeZo_ListPool_stringWrap()
    {}

	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(TordeZo.Singleton<TordeZo.ListPool<string>>), typeof(System.Object), "Singleton_TordeZo_ListPool_string");
		L.RegFunction("New", _CreateTordeZo_Singleton_TordeZo_ListPool_string);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Passing null as the setter registers no setter for Instance.
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateTordeZo_Singleton_TordeZo_ListPool_string(IntPtr L)
	{
		try
        {
			// Lua places call arguments on the stack, so the top index is the argument count; New
			// accepts only zero.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				TordeZo.Singleton<TordeZo.ListPool<string>> obj = new TordeZo.Singleton<TordeZo.ListPool<string>>();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.Singleton<TordeZo.ListPool<string>>.New");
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
			LuaInterface.ToLua.PushObject(L, TordeZo.Singleton<TordeZo.ListPool<string>>.Instance);
            return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L,e);
		}
    }
}
