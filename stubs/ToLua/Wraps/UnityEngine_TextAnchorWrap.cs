// Stand-in for tolua#'s generated wrap of UnityEngine.TextAnchor: registers the type (no Lua script calls its members yet).
using System;
using LuaInterface;

/// <summary>
/// Exposes all nine TextAnchor values to Lua as read-only fields, each read pushing the boxed value
/// through Get.
/// </summary>
public class UnityEngine_TextAnchorWrap
{
    public static void Register(LuaState L)
    {
        L.BeginStaticLibs("TextAnchor");
        L.RegVar("UpperLeft", l => Get(l, UnityEngine.TextAnchor.UpperLeft), null);
        L.RegVar("UpperCenter", l => Get(l, UnityEngine.TextAnchor.UpperCenter), null);
        L.RegVar("UpperRight", l => Get(l, UnityEngine.TextAnchor.UpperRight), null);
        L.RegVar("MiddleLeft", l => Get(l, UnityEngine.TextAnchor.MiddleLeft), null);
        L.RegVar("MiddleCenter", l => Get(l, UnityEngine.TextAnchor.MiddleCenter), null);
        L.RegVar("MiddleRight", l => Get(l, UnityEngine.TextAnchor.MiddleRight), null);
        L.RegVar("LowerLeft", l => Get(l, UnityEngine.TextAnchor.LowerLeft), null);
        L.RegVar("LowerCenter", l => Get(l, UnityEngine.TextAnchor.LowerCenter), null);
        L.RegVar("LowerRight", l => Get(l, UnityEngine.TextAnchor.LowerRight), null);
        L.EndStaticLibs();
    }

    static int Get(IntPtr L, object value)
    {
        ToLua.Push(L, value);
        return 1;
    }
}
