// Stand-in for tolua#'s generated wrap of DG.Tweening.Tween: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class DG_Tweening_TweenWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(DG.Tweening.Tween), null);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
