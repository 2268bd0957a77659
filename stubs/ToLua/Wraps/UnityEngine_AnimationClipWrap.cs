// Stand-in for tolua#'s generated wrap of UnityEngine.AnimationClip: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_AnimationClipWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.AnimationClip), typeof(UnityEngine.Object));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
