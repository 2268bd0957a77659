// Stand-in for tolua#'s generated wrap of UnityEngine.UI.GridLayoutGroup: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_UI_GridLayoutGroupWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.UI.GridLayoutGroup), typeof(UnityEngine.UI.LayoutGroup));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
