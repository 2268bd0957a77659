// Stand-in for tolua#'s generated wrap of UnityEngine.UI.Slider: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_UI_SliderWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.UI.Slider), typeof(UnityEngine.UI.Selectable));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
