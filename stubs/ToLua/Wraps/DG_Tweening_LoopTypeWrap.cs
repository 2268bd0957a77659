// Stand-in for tolua#'s generated wrap of DG.Tweening.LoopType: registers the type (no Lua script calls its members yet).
using System;
using LuaInterface;

public class DG_Tweening_LoopTypeWrap
{
    public static void Register(LuaState L)
    {
        L.BeginStaticLibs("LoopType");
        L.RegVar("Restart", l => Get(l, DG.Tweening.LoopType.Restart), null);
        L.RegVar("Yoyo", l => Get(l, DG.Tweening.LoopType.Yoyo), null);
        L.EndStaticLibs();
    }

    static int Get(IntPtr L, object value)
    {
        ToLua.Push(L, value);
        return 1;
    }
}
