// Stand-in for tolua#'s generated wrap of UnityEngine.UI.Text: registers the type and the members the project's Lua scripts call.
using System;
using LuaInterface;

/// <summary>
/// Gives Lua get and set of a Text's text, reading the Text from stack slot 1 and a new string from
/// slot 2.
/// </summary>
public class UnityEngine_UI_TextWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.UI.Text), typeof(UnityEngine.UI.MaskableGraphic));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.RegVar("text", get_text, set_text);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_text(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.UI.Text obj = (UnityEngine.UI.Text)o;
            string ret = obj.text;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index text on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_text(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UnityEngine.UI.Text obj = (UnityEngine.UI.Text)o;
            string arg0 = ToLua.CheckString(L, 2);
            obj.text = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index text on a nil value");
        }
    }
}
