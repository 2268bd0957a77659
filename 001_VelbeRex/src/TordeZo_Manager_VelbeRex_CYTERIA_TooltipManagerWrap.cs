/*
 * Binds Manager<TooltipManager> into a Lua state, with Singleton<TooltipManager> as its base
 * class. Lua code can call New with no arguments, convert an instance to a string, and read
 * facade, which has no setter. Every callback returns the count of values it left on the Lua
 * stack: one on success. Errors are raised in Lua instead of being returned.
 */
using System;
using LuaInterface;

public class TordeZo_Manager_VelbeRex_CYTERIA_TooltipManagerWrap
{
    public TordeZo_Manager_VelbeRex_CYTERIA_TooltipManagerWrap()
    {
    }
    public static void Register(LuaState L)
    {
        // This must run between the class-building calls on the same LuaState. Until it runs, Lua
        // code cannot reach any of these members.
        L.BeginClass(typeof(TordeZo.Manager<VelbeRex.CYTERIA.TooltipManager>), typeof(TordeZo.Singleton<VelbeRex.CYTERIA.TooltipManager>), "Manager_VelbeRex_CYTERIA_TooltipManager");
        L.RegFunction("New", new LuaCSFunction(TordeZo_Manager_VelbeRex_CYTERIA_TooltipManagerWrap._CreateTordeZo_Manager_VelbeRex_CYTERIA_TooltipManager));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        L.RegVar("facade", new LuaCSFunction(TordeZo_Manager_VelbeRex_CYTERIA_TooltipManagerWrap.get_facade), null);
        L.EndClass();
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateTordeZo_Manager_VelbeRex_CYTERIA_TooltipManager(IntPtr L)
    {
        int result;
        try
        {
            // Example: Manager_VelbeRex_CYTERIA_TooltipManager.New() sees 0 and pushes a fresh
            // instance; New(1) sees 1 and raises an error.
            int num = LuaDLL.lua_gettop(L);
            if (num == 0)
            {
                TordeZo.Manager<VelbeRex.CYTERIA.TooltipManager> o = new TordeZo.Manager<VelbeRex.CYTERIA.TooltipManager>();
                ToLua.PushObject(L, o);
                result = 1;
            }
            else
            {
                result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.Manager<VelbeRex.CYTERIA.TooltipManager>.New");
            }
        }
        catch (Exception e)
        {
            // The exception is handed to Lua as an error. The value returned here is what the
            // callback gives back to Lua.
            result = LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_facade(IntPtr L)
    {
        object obj = null;
        int result;
        try
        {
            // Index 1 holds the object being indexed. A nil there makes manager null, and reading
            // facade then throws into the catch.
            obj = ToLua.ToObject(L, 1);
            TordeZo.Manager<VelbeRex.CYTERIA.TooltipManager> manager = (TordeZo.Manager<VelbeRex.CYTERIA.TooltipManager>)obj;
            TordeZo.IFacade facade = manager.facade;
            ToLua.PushObject(L, facade);
            result = 1;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index facade on a nil value");
        }
        return result;
    }
}
