// Stand-in for tolua#'s generated wrap of UnityEngine.UI.Slider.SliderEvent: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_UI_Slider_SliderEventWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.UI.Slider.SliderEvent), typeof(UnityEngine.Events.UnityEvent<float>));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
