// Stand-in for tolua#'s generated wrap of DG.Tweening.Sequence: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class DG_Tweening_SequenceWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(DG.Tweening.Sequence), typeof(DG.Tweening.Tween));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
