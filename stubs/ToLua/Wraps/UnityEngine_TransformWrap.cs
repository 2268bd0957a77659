// Stand-in for tolua#'s generated wrap of UnityEngine.Transform: registers the type and the members the project's Lua scripts call.
using System;
using LuaInterface;

/// <summary>
/// Gives Lua a Transform's Find and SetParent, taking the Transform from stack slot 1.
/// </summary>
public class UnityEngine_TransformWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.Transform), typeof(UnityEngine.Component));
        L.RegFunction("Find", Find);
        L.RegFunction("SetParent", SetParent);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Find(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.Transform obj = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            UnityEngine.Transform o = obj.Find(arg0);
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetParent(IntPtr L)
    {
        try
        {
            // Unity's one-argument SetParent(parent) fails here, so Lua must also pass
            // worldPositionStays.
            ToLua.CheckArgsCount(L, 3);
            UnityEngine.Transform obj = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
            UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
            bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
            obj.SetParent(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
