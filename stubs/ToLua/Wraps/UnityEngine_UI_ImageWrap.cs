// Stand-in for tolua#'s generated wrap of UnityEngine.UI.Image: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_UI_ImageWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.UI.Image), typeof(UnityEngine.UI.MaskableGraphic));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
