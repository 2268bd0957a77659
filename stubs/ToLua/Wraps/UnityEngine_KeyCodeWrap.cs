// Stand-in for tolua#'s generated wrap of UnityEngine.KeyCode: registers the type (no Lua script calls its members yet).
using System;
using LuaInterface;

/// <summary>
/// Exposes fourteen KeyCode values to Lua as read-only fields; Unity's KeyCode has many more, such
/// as letters and digits, which are absent here.
/// </summary>
public class UnityEngine_KeyCodeWrap
{
    public static void Register(LuaState L)
    {
        L.BeginStaticLibs("KeyCode");
        L.RegVar("None", l => Get(l, UnityEngine.KeyCode.None), null);
        L.RegVar("Backspace", l => Get(l, UnityEngine.KeyCode.Backspace), null);
        L.RegVar("Tab", l => Get(l, UnityEngine.KeyCode.Tab), null);
        L.RegVar("Return", l => Get(l, UnityEngine.KeyCode.Return), null);
        L.RegVar("Escape", l => Get(l, UnityEngine.KeyCode.Escape), null);
        L.RegVar("Space", l => Get(l, UnityEngine.KeyCode.Space), null);
        L.RegVar("BackQuote", l => Get(l, UnityEngine.KeyCode.BackQuote), null);
        L.RegVar("UpArrow", l => Get(l, UnityEngine.KeyCode.UpArrow), null);
        L.RegVar("DownArrow", l => Get(l, UnityEngine.KeyCode.DownArrow), null);
        L.RegVar("RightArrow", l => Get(l, UnityEngine.KeyCode.RightArrow), null);
        L.RegVar("LeftArrow", l => Get(l, UnityEngine.KeyCode.LeftArrow), null);
        L.RegVar("Mouse0", l => Get(l, UnityEngine.KeyCode.Mouse0), null);
        L.RegVar("Mouse1", l => Get(l, UnityEngine.KeyCode.Mouse1), null);
        L.RegVar("Mouse2", l => Get(l, UnityEngine.KeyCode.Mouse2), null);
        L.EndStaticLibs();
    }

    static int Get(IntPtr L, object value)
    {
        ToLua.Push(L, value);
        return 1;
    }
}
