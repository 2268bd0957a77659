/*
 * Lets Lua code create Manager<SocketMessageManager> objects and read their facade, registering
 * the type as a Lua class derived from Singleton<SocketMessageManager>. Register binds the Lua
 * names New, __tostring and facade to the static callbacks here. The callbacks share no state.
 * Each one works only on the Lua stack it is handed and returns how many values it pushed.
 */
using System;
using LuaInterface;

public class TordeZo_Manager_VelbeRex_CYTERIA_SocketMessageManagerWrap
{
    public TordeZo_Manager_VelbeRex_CYTERIA_SocketMessageManagerWrap()
    {
    }
    public static void Register(LuaState L)
    {
        // The third argument sets the class name scripts use,
        // Manager_VelbeRex_CYTERIA_SocketMessageManager.
        L.BeginClass(typeof(TordeZo.Manager<VelbeRex.CYTERIA.SocketMessageManager>), typeof(TordeZo.Singleton<VelbeRex.CYTERIA.SocketMessageManager>), "Manager_VelbeRex_CYTERIA_SocketMessageManager");
        L.RegFunction("New", new LuaCSFunction(TordeZo_Manager_VelbeRex_CYTERIA_SocketMessageManagerWrap._CreateTordeZo_Manager_VelbeRex_CYTERIA_SocketMessageManager));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        L.RegVar("facade", new LuaCSFunction(TordeZo_Manager_VelbeRex_CYTERIA_SocketMessageManagerWrap.get_facade), null);
        L.EndClass();
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateTordeZo_Manager_VelbeRex_CYTERIA_SocketMessageManager(IntPtr L)
    {
        int result;
        try
        {
            // Only a call with no arguments builds an object; any argument count above zero raises
            // a Lua error naming the constructor.
            int num = LuaDLL.lua_gettop(L);
            if (num == 0)
            {
                TordeZo.Manager<VelbeRex.CYTERIA.SocketMessageManager> o = new TordeZo.Manager<VelbeRex.CYTERIA.SocketMessageManager>();
                ToLua.PushObject(L, o);
                result = 1;
            }
            else
            {
                result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.Manager<VelbeRex.CYTERIA.SocketMessageManager>.New");
            }
        }
        catch (Exception e)
        {
            // A failure inside the constructor also surfaces as a Lua error, with no object
            // pushed.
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
            // The receiver is fetched without a type check, so the cast and the property read
            // supply the failure cases for a wrong or nil value.
            obj = ToLua.ToObject(L, 1);
            TordeZo.Manager<VelbeRex.CYTERIA.SocketMessageManager> manager = (TordeZo.Manager<VelbeRex.CYTERIA.SocketMessageManager>)obj;
            TordeZo.IFacade facade = manager.facade;
            ToLua.PushObject(L, facade);
            result = 1;
        }
        catch (Exception e)
        {
            // The message covers the case where the receiver was nil.
            result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index facade on a nil value");
        }
        return result;
    }
}
