// Stand-in for tolua#'s generated wrap of UnityEngine.UI.HorizontalOrVerticalLayoutGroup: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_UI_HorizontalOrVerticalLayoutGroupWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.UI.HorizontalOrVerticalLayoutGroup), typeof(UnityEngine.UI.LayoutGroup));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
