// Replaces tolua#'s LuaDLL (tolua# is not here) and hands on to KeraLua: the lua_*, luaL_* and tolua_* calls the wraps make.
using System;
using System.Reflection;
using KeraLua;

namespace LuaInterface
{
    /// <summary>
    /// Lua 5.4 through KeraLua. A C# callback never raises a Lua error itself (the error's jump
    /// across managed frames hangs the process): checks throw C# exceptions, and luaL_throw /
    /// toluaL_exception push an error marker and the message; the Lua closure around every
    /// registered C# function sees the marker and calls error(msg, 2).
    /// </summary>
    public static class LuaDLL
    {
        public static int lua_gettop(IntPtr L) => Lua.FromIntPtr(L).GetTop();

        public static void lua_pushstring(IntPtr L, string s) => Lua.FromIntPtr(L).PushString(s);

        public static void lua_pushboolean(IntPtr L, bool b) => Lua.FromIntPtr(L).PushBoolean(b);

        public static void lua_pushnumber(IntPtr L, double n) => Lua.FromIntPtr(L).PushNumber(n);

        public static void lua_pushinteger(IntPtr L, long n) => Lua.FromIntPtr(L).PushInteger(n);

        public static double luaL_checknumber(IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            if (!l.IsNumber(pos)) throw Expected(l, pos, "number");
            return l.ToNumber(pos);
        }

        public static bool luaL_checkboolean(IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            if (!l.IsBoolean(pos)) throw Expected(l, pos, "boolean");
            return l.ToBoolean(pos);
        }

        /// <summary>An integer, or a float with an integral value.</summary>
        public static long tolua_checkint64(IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.IsInteger(pos)) return l.ToInteger(pos);
            double d = luaL_checknumber(L, pos);
            if (d != Math.Floor(d) || double.IsInfinity(d)) throw Expected(l, pos, "integer");
            return (long)d;
        }

        /// <summary>Records the error for the calling Lua closure to raise; return its result from the callback.</summary>
        public static int luaL_throw(IntPtr L, string message)
        {
            Lua l = Lua.FromIntPtr(L);
            LuaState state = LuaState.Get(L);
            l.CheckStack(2);
            l.RawGetInteger(LuaRegistry.Index, state.markerRef);
            l.PushString(message);
            return 2;
        }

        /// <summary>The exception as a Lua error (see luaL_throw); msg replaces it when the object o is null.</summary>
        public static int toluaL_exception(IntPtr L, Exception e, object o = null, string msg = null)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            string message = msg != null && o == null ? msg
                : e is LuaException ? e.Message : e.GetType().FullName + ": " + e.Message;
            return luaL_throw(L, message);
        }

        static LuaException Expected(Lua l, int pos, string expected)
        {
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", pos, expected, l.TypeName(pos)));
        }
    }
}
