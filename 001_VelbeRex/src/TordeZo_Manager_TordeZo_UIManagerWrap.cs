/*
 * Exposes Manager<UIManager> to Lua as a class whose base is Singleton<UIManager>, with a
 * constructor, a string conversion and a read-only facade property. Register ties each Lua name to
 * a static callback below. Each callback reads its arguments from the Lua stack, pushes any result
 * back, and reports a C# exception to Lua as an error.
 */
using System;
using LuaInterface;

public class TordeZo_Manager_TordeZo_UIManagerWrap
{
    public TordeZo_Manager_TordeZo_UIManagerWrap()
    {
    }
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(TordeZo.Manager<TordeZo.UIManager>), typeof(TordeZo.Singleton<TordeZo.UIManager>), "Manager_TordeZo_UIManager");
        L.RegFunction("New", new LuaCSFunction(TordeZo_Manager_TordeZo_UIManagerWrap._CreateTordeZo_Manager_TordeZo_UIManager));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        // The null setter makes facade read-only from Lua.
        L.RegVar("facade", new LuaCSFunction(TordeZo_Manager_TordeZo_UIManagerWrap.get_facade), null);
        L.EndClass();
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateTordeZo_Manager_TordeZo_UIManager(IntPtr L)
    {
        int result;
        try
        {
            // lua_gettop gives the number of arguments Lua passed, so New() succeeds while New(x)
            // takes the error branch.
            int num = LuaDLL.lua_gettop(L);
            if (num == 0)
            {
                TordeZo.Manager<TordeZo.UIManager> o = new TordeZo.Manager<TordeZo.UIManager>();
                ToLua.PushObject(L, o);
                result = 1;
            }
            else
            {
                result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.Manager<TordeZo.UIManager>.New");
            }
        }
        catch (Exception e)
        {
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
            // Slot 1 is the indexed object; ToObject does no type check, so a wrong type fails at
            // the cast and a nil object fails at manager.facade, both reaching the catch.
            obj = ToLua.ToObject(L, 1);
            TordeZo.Manager<TordeZo.UIManager> manager = (TordeZo.Manager<TordeZo.UIManager>)obj;
            TordeZo.IFacade facade = manager.facade;
            ToLua.PushObject(L, facade);
            result = 1;
        }
        catch (Exception e)
        {
            // obj is passed with a message so the error can describe indexing facade on a nil
            // value.
            result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index facade on a nil value");
        }
        return result;
    }
}
