// Stand-in for tolua#'s generated wrap of UnityEngine.Component: registers the type and the members the project's Lua scripts call.
using System;
using LuaInterface;

/// <summary>
/// GetComponent here takes only a string name, so a Type argument fails CheckString, whereas
/// Unity's Component also offers GetComponent(Type).
/// </summary>
public class UnityEngine_ComponentWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.Component), typeof(UnityEngine.Object));
        L.RegFunction("GetComponent", GetComponent);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.RegVar("gameObject", get_gameObject, null);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetComponent(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.Component obj = (UnityEngine.Component)ToLua.CheckObject<UnityEngine.Component>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            UnityEngine.Component o = obj.GetComponent(arg0);
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_gameObject(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.Component obj = (UnityEngine.Component)o;
            UnityEngine.GameObject ret = obj.gameObject;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index gameObject on a nil value");
        }
    }
}
