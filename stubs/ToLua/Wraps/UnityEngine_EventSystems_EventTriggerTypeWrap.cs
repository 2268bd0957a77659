// Stand-in for tolua#'s generated wrap of UnityEngine.EventSystems.EventTriggerType: registers the type (no Lua script calls its members yet).
using System;
using LuaInterface;

/// <summary>
/// Exposes nine EventTriggerType values to Lua as read-only fields; Unity's enum has more, such as
/// Scroll and Submit, which are absent here.
/// </summary>
public class UnityEngine_EventSystems_EventTriggerTypeWrap
{
    public static void Register(LuaState L)
    {
        L.BeginStaticLibs("EventTriggerType");
        L.RegVar("PointerEnter", l => Get(l, UnityEngine.EventSystems.EventTriggerType.PointerEnter), null);
        L.RegVar("PointerExit", l => Get(l, UnityEngine.EventSystems.EventTriggerType.PointerExit), null);
        L.RegVar("PointerDown", l => Get(l, UnityEngine.EventSystems.EventTriggerType.PointerDown), null);
        L.RegVar("PointerUp", l => Get(l, UnityEngine.EventSystems.EventTriggerType.PointerUp), null);
        L.RegVar("PointerClick", l => Get(l, UnityEngine.EventSystems.EventTriggerType.PointerClick), null);
        L.RegVar("Drag", l => Get(l, UnityEngine.EventSystems.EventTriggerType.Drag), null);
        L.RegVar("Drop", l => Get(l, UnityEngine.EventSystems.EventTriggerType.Drop), null);
        L.RegVar("BeginDrag", l => Get(l, UnityEngine.EventSystems.EventTriggerType.BeginDrag), null);
        L.RegVar("EndDrag", l => Get(l, UnityEngine.EventSystems.EventTriggerType.EndDrag), null);
        L.EndStaticLibs();
    }

    static int Get(IntPtr L, object value)
    {
        ToLua.Push(L, value);
        return 1;
    }
}
