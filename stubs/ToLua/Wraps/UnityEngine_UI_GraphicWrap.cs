// Stand-in for tolua#'s generated wrap of UnityEngine.UI.Graphic: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_UI_GraphicWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.UI.Graphic), typeof(UnityEngine.EventSystems.UIBehaviour));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
