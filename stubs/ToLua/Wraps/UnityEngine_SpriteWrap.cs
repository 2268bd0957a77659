// Stand-in for tolua#'s generated wrap of UnityEngine.Sprite: registers the type (no Lua script calls its members yet).
using LuaInterface;

public class UnityEngine_SpriteWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.Sprite), typeof(UnityEngine.Object));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
