// Stand-in for tolua#'s generated wrap of UnityEngine.AnimationState: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_AnimationStateWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.AnimationState), typeof(UnityEngine.TrackedReference));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
