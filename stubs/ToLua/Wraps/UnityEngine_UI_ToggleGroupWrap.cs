// Stand-in for tolua#'s generated wrap of UnityEngine.UI.ToggleGroup: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_UI_ToggleGroupWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.UI.ToggleGroup), typeof(UnityEngine.EventSystems.UIBehaviour));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
