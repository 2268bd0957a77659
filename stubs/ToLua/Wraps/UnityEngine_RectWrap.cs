// Stand-in for tolua#'s generated wrap of UnityEngine.Rect: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_RectWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.Rect), null);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
