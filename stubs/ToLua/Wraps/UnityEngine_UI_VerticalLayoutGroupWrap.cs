// Stand-in for tolua#'s generated wrap of UnityEngine.UI.VerticalLayoutGroup: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_UI_VerticalLayoutGroupWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.UI.VerticalLayoutGroup), typeof(UnityEngine.UI.HorizontalOrVerticalLayoutGroup));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
