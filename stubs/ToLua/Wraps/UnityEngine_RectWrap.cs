// Stand-in for tolua#'s generated wrap of UnityEngine.Rect: registers the type and its constructor New(x, y, width, height).
using System;
using LuaInterface;

/// <summary>
/// Gives Lua Rect.New from four numbers only; Unity's Rect constructors from two Vector2 values or
/// from another Rect raise an error here.
/// </summary>
public class UnityEngine_RectWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.Rect), null);
        L.RegFunction("New", _CreateUnityEngine_Rect);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateUnityEngine_Rect(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 4)
            {
                float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
                float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
                float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
                float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
                UnityEngine.Rect obj = new UnityEngine.Rect(arg0, arg1, arg2, arg3);
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.Rect.New");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
