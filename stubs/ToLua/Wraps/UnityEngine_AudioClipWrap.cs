// Stand-in for tolua#'s generated wrap of UnityEngine.AudioClip: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_AudioClipWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.AudioClip), typeof(UnityEngine.Object));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
