// Stand-in for tolua#'s generated wrap of UnityEngine.UI.MaskableGraphic: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_UI_MaskableGraphicWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.UI.MaskableGraphic), typeof(UnityEngine.UI.Graphic));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
