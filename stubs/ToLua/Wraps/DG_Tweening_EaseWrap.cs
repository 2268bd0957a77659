// Stand-in for tolua#'s generated wrap of DG.Tweening.Ease: registers the type (no Lua script calls its members yet).
using System;
using LuaInterface;

public class DG_Tweening_EaseWrap
{
    public static void Register(LuaState L)
    {
        L.BeginStaticLibs("Ease");
        L.RegVar("Linear", l => Get(l, DG.Tweening.Ease.Linear), null);
        L.RegVar("OutQuad", l => Get(l, DG.Tweening.Ease.OutQuad), null);
        L.RegVar("InOutQuad", l => Get(l, DG.Tweening.Ease.InOutQuad), null);
        L.EndStaticLibs();
    }

    static int Get(IntPtr L, object value)
    {
        ToLua.Push(L, value);
        return 1;
    }
}
