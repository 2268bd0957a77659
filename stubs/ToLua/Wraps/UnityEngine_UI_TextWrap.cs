// Stand-in for tolua#'s generated wrap of UnityEngine.UI.Text: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_UI_TextWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.UI.Text), typeof(UnityEngine.UI.MaskableGraphic));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
