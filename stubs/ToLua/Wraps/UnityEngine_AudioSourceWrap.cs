// Stand-in for tolua#'s generated wrap of UnityEngine.AudioSource: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_AudioSourceWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.AudioSource), typeof(UnityEngine.Behaviour));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
