// Stand-in for tolua#'s generated wrap of UnityEngine.Experimental.Director.DirectorPlayer: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_Experimental_Director_DirectorPlayerWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.Experimental.Director.DirectorPlayer), typeof(UnityEngine.Behaviour));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
