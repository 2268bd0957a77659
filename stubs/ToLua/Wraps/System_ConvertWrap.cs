// Stand-in for tolua#'s generated wrap of System.Convert: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class System_ConvertWrap
{
    public static void Register(LuaState L)
    {
        L.BeginStaticLibs("Convert");
        L.EndStaticLibs();
    }
}
