// Stand-in for tolua#'s generated wrap of UnityEngine.MeshRenderer: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_MeshRendererWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.MeshRenderer), typeof(UnityEngine.Renderer));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
