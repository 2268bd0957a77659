// Replaces tolua#'s LuaDelegate, traits, LuaByteBuffer and callback types (tolua# is not here); values hand on to KeraLua through ToLua.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace LuaInterface
{
    /// <summary>A C# function callable from Lua; returns how many results it pushed.</summary>
    public delegate int LuaCSFunction(IntPtr L);

    /// <summary>Marks callbacks handed to native Lua (needed by AOT builds; here it only has to exist).</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type) { }
    }

    /// <summary>Bytes that go to Lua as a string.</summary>
    public class LuaByteBuffer
    {
        public byte[] buffer;

        public LuaByteBuffer(byte[] buffer)
        {
            this.buffer = buffer;
        }
    }

    /// <summary>Target of a delegate made from a Lua function (and self); equal by function and self.</summary>
    public class LuaDelegate
    {
        public LuaFunction func;
        public LuaTable self;
        public MethodInfo method;

        public LuaDelegate(LuaFunction func)
        {
            this.func = func;
        }

        public LuaDelegate(LuaFunction func, LuaTable self)
        {
            this.func = func;
            this.self = self;
        }

        public override bool Equals(object obj)
        {
            LuaDelegate other = obj as LuaDelegate;
            return other != null && other.GetType() == GetType() && other.func == func && other.self == self;
        }

        public override int GetHashCode() => HashCode.Combine(func, self);
    }

    /// <summary>How a Lua value is recognised as a T (set by DelegateFactory for delegate types).</summary>
    public static class TypeTraits<T>
    {
        public static Func<IntPtr, int, bool> Check;

        public static void Init(Func<IntPtr, int, bool> check)
        {
            Check = check;
        }
    }

    /// <summary>
    /// How a Lua function becomes a delegate of type T. Init takes DelegateFactory's factory method
    /// (LuaFunction func, LuaTable self, bool flag) returning a T; Create gives the same delegate
    /// for the same function and self, so a listener made twice can be removed.
    /// </summary>
    public static class DelegateTraits<T> where T : Delegate
    {
        static Func<LuaFunction, LuaTable, bool, T> _create;
        static readonly Dictionary<(LuaFunction, LuaTable, bool), T> _made = new Dictionary<(LuaFunction, LuaTable, bool), T>();

        public static void Init(Func<LuaFunction, LuaTable, bool, T> create)
        {
            _create = create;
            lock (_made) _made.Clear();
        }

        public static Delegate Create(LuaFunction func) => Create(func, null, false);

        public static Delegate Create(LuaFunction func, LuaTable self) => Create(func, self, true);

        static Delegate Create(LuaFunction func, LuaTable self, bool flag)
        {
            if (_create == null) throw new LuaException("delegate type " + typeof(T).FullName + " is not registered");
            if (func == null) return _create(null, self, flag);
            lock (_made)
            {
                T d;
                if (!_made.TryGetValue((func, self, flag), out d)) d = _made[(func, self, flag)] = _create(func, self, flag);
                return d;
            }
        }
    }

    /// <summary>How a T is pushed to and read from Lua; replaceable per type.</summary>
    public static class StackTraits<T>
    {
        public static Action<IntPtr, T> Push = (L, value) => ToLua.Push(L, (object)value);
        public static Func<IntPtr, int, T> Check = (L, pos) => (T)ToLua.CheckObject(L, pos, typeof(T));
    }
}
