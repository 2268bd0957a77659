// Stand-in for tolua#'s generated wrap of UnityEngine.Camera: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_CameraWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.Camera), typeof(UnityEngine.Behaviour));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
