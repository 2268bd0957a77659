// Stand-in for tolua#'s generated wrap of UnityEngine.Space: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_SpaceWrap
{
    public static void Register(LuaState L)
    {
        L.BeginStaticLibs("Space");
        L.EndStaticLibs();
    }
}
