// Stand-in for tolua#'s generated wrap of UnityEngine.UI.Dropdown.DropdownEvent: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_UI_Dropdown_DropdownEventWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.UI.Dropdown.DropdownEvent), typeof(UnityEngine.Events.UnityEvent<int>));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
