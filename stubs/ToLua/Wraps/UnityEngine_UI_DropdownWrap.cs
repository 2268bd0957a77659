// Stand-in for tolua#'s generated wrap of UnityEngine.UI.Dropdown: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_UI_DropdownWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.UI.Dropdown), typeof(UnityEngine.UI.Selectable));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
