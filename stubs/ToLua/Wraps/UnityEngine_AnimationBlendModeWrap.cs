// Stand-in for tolua#'s generated wrap of UnityEngine.AnimationBlendMode: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_AnimationBlendModeWrap
{
    public static void Register(LuaState L)
    {
        L.BeginStaticLibs("AnimationBlendMode");
        L.EndStaticLibs();
    }
}
