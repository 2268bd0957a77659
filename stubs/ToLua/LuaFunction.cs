// Replaces tolua#'s LuaFunction and LuaTable (tolua# is not here) and hands on to KeraLua: Lua values held in the registry.
using System;
using System.Collections.Generic;
using KeraLua;

namespace LuaInterface
{
    /// <summary>A Lua function; the same Lua function always gives the same LuaFunction.</summary>
    public class LuaFunction
    {
        internal int reference;
        private readonly LuaState _state;
        private readonly Stack<int> _tops = new Stack<int>();
        private readonly Stack<int> _reads = new Stack<int>();
        private int _read;

        internal LuaFunction(int reference, LuaState state)
        {
            this.reference = reference;
            _state = state;
        }

        private Lua L => _state.L;
        private IntPtr Ptr => _state.L.Handle;

        public void Call()
        {
            BeginPCall();
            PCall();
            EndPCall();
        }

        public void Call<T1>(T1 arg1)
        {
            BeginPCall();
            PushObject(arg1);
            PCall();
            EndPCall();
        }

        public void Call<T1, T2>(T1 arg1, T2 arg2)
        {
            BeginPCall();
            PushObject(arg1);
            PushObject(arg2);
            PCall();
            EndPCall();
        }

        /// <summary>Starts a call: pushes the function; arguments follow, then PCall, result reads, EndPCall.</summary>
        public void BeginPCall()
        {
            _tops.Push(L.GetTop());
            _reads.Push(_read);
            L.CheckStack(32);
            L.RawGetInteger(LuaRegistry.Index, reference);
        }

        /// <summary>Calls with the arguments pushed since BeginPCall; a Lua error becomes a LuaException.</summary>
        public void PCall()
        {
            int top = _tops.Peek();
            if (L.PCall(L.GetTop() - top - 1, -1, 0) != LuaStatus.OK)
            {
                LuaException e = _state.PopError();
                EndPCall();
                throw e;
            }
            _read = top + 1;
        }

        public void EndPCall()
        {
            if (_tops.Count == 0) return;
            L.SetTop(_tops.Pop());
            _read = _reads.Pop();
        }

        public void Push(LuaTable table) => ToLua.Push(Ptr, table);
        public void Push(int n) => L.PushInteger(n);
        public void Push(uint n) => L.PushInteger(n);
        public void Push(long n) => L.PushInteger(n);
        public void Push(ulong n) => L.PushNumber(n);
        public void Push(float n) => L.PushNumber(n);
        public void Push(double n) => L.PushNumber(n);
        public void Push(string s) => L.PushString(s);
        public void Push(bool b) => L.PushBoolean(b);
        public void Push(Array array) => ToLua.Push(Ptr, array);
        public void Push(Delegate d) => ToLua.Push(Ptr, d);
        public void PushObject(object o) => ToLua.Push(Ptr, o);
        public void PushSealed<T>(T o) => ToLua.Push(Ptr, o);
        public void PushValue<T>(T o) where T : struct => ToLua.Push(Ptr, o);

        // Results of the last PCall, read in order.
        public double CheckNumber() => LuaDLL.luaL_checknumber(Ptr, _read++);
        public bool CheckBoolean() => LuaDLL.luaL_checkboolean(Ptr, _read++);
        public string CheckString() => ToLua.CheckString(Ptr, _read++);
        public long CheckLong() => LuaDLL.tolua_checkint64(Ptr, _read++);
        public ulong CheckULong() => (ulong)LuaDLL.luaL_checknumber(Ptr, _read++);
        public object CheckObject(Type t) => ToLua.CheckObject(Ptr, _read++, t);
    }

    /// <summary>A Lua table; the same Lua table always gives the same LuaTable.</summary>
    public class LuaTable
    {
        internal int reference;
        internal readonly LuaState state;

        internal LuaTable(int reference, LuaState state)
        {
            this.reference = reference;
            this.state = state;
        }
    }
}
