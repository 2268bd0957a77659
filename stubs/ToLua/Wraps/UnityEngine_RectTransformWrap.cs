// Stand-in for tolua#'s generated wrap of UnityEngine.RectTransform: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_RectTransformWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.RectTransform), typeof(UnityEngine.Transform));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
