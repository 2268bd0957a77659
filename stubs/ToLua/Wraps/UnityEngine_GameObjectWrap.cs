// Stand-in for tolua#'s generated wrap of UnityEngine.GameObject: registers the type and the members the project's Lua scripts call.
using System;
using LuaInterface;

public class UnityEngine_GameObjectWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.GameObject), typeof(UnityEngine.Object));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.RegVar("transform", get_transform, null);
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
}
