// Stand-in for tolua#'s generated wrap of UnityEngine.Input: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_InputWrap
{
    public static void Register(LuaState L)
    {
        L.BeginStaticLibs("Input");
        L.EndStaticLibs();
    }
}
