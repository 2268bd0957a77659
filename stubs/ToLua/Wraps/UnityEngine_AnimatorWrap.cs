// Stand-in for tolua#'s generated wrap of UnityEngine.Animator: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_AnimatorWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.Animator), typeof(UnityEngine.Experimental.Director.DirectorPlayer));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
