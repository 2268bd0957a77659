// Stand-in for tolua#'s generated wrap of UnityEngine.UI.HorizontalLayoutGroup: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_UI_HorizontalLayoutGroupWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.UI.HorizontalLayoutGroup), typeof(UnityEngine.UI.HorizontalOrVerticalLayoutGroup));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
