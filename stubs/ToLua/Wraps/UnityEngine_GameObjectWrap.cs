// Stand-in for tolua#'s generated wrap of UnityEngine.GameObject: registers the type and the members the project's Lua scripts call.
using System;
using LuaInterface;

/// <summary>
/// Lets Lua scripts read a GameObject's transform, get and set its name, toggle it with SetActive
/// and clone it with Instantiate, each callback taking the GameObject from Lua stack slot 1.
/// </summary>
public class UnityEngine_GameObjectWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.GameObject), typeof(UnityEngine.Object));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.RegFunction("SetActive", SetActive);
        L.RegFunction("Instantiate", Instantiate);
        L.RegVar("transform", get_transform, null);
        L.RegVar("name", get_name, set_name);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_transform(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.GameObject obj = (UnityEngine.GameObject)o;
            UnityEngine.Transform ret = obj.transform;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index transform on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetActive(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.GameObject obj = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.SetActive(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    // UnityEngine.Object's, which tolua# reaches through the base class's wrap; LuaBinder names no wrap of Object.
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Instantiate(IntPtr L)
    {
        try
        {
            // Only the one-argument form is accepted here, unlike Unity's Object.Instantiate,
            // which also has overloads taking a parent, a position and a rotation.
            ToLua.CheckArgsCount(L, 1);
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
            UnityEngine.GameObject o = UnityEngine.Object.Instantiate(arg0);
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_name(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.GameObject obj = (UnityEngine.GameObject)o;
            string ret = obj.name;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index name on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_name(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.GameObject obj = (UnityEngine.GameObject)o;
            string arg0 = ToLua.CheckString(L, 2);
            obj.name = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index name on a nil value");
        }
    }
}
