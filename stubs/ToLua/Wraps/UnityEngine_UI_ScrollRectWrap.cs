// Stand-in for tolua#'s generated wrap of UnityEngine.UI.ScrollRect: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_UI_ScrollRectWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.UI.ScrollRect), typeof(UnityEngine.EventSystems.UIBehaviour));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
