// Stand-in for tolua#'s generated wrap of UnityEngine.CameraClearFlags: registers the type (no Lua script calls its members yet).
using System;
using LuaInterface;

public class UnityEngine_CameraClearFlagsWrap
{
    public static void Register(LuaState L)
    {
        L.BeginStaticLibs("CameraClearFlags");
        L.RegVar("Skybox", l => Get(l, UnityEngine.CameraClearFlags.Skybox), null);
        L.RegVar("SolidColor", l => Get(l, UnityEngine.CameraClearFlags.SolidColor), null);
        L.EndStaticLibs();
    }

    static int Get(IntPtr L, object value)
    {
        ToLua.Push(L, value);
        return 1;
    }
}
