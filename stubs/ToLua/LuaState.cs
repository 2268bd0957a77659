// Replacement for tolua#'s LuaState (tolua# is not here): a Lua 5.4 state of KeraLua.
using System;
using System.Collections.Generic;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public class LuaState : IDisposable
    {
        internal Lua L;
        private Dictionary<IntPtr, LuaFunction> _functions = new Dictionary<IntPtr, LuaFunction>();

        public LuaState()
        {
            L = new Lua();
            L.Encoding = Encoding.UTF8;
        }

        /// <summary>
        /// Runs a chunk; a Lua error becomes a LuaException.
        /// </summary>
        public void DoString(string chunk, string chunkName = "LuaState.cs")
        {
            if (L.LoadString(chunk, chunkName) != LuaStatus.OK || L.PCall(0, 0, 0) != LuaStatus.OK)
            {
                throw PopError();
            }
        }

        /// <summary>
        /// The function at a dotted name such as "Socket.Receive", or null; the same Lua function
        /// always gives the same LuaFunction.
        /// </summary>
        public LuaFunction GetFunction(string name)
        {
            string[] parts = name.Split('.');
            L.GetGlobal(parts[0]);
            for (int i = 1; i < parts.Length && L.IsTable(-1); i++)
            {
                L.GetField(-1, parts[i]);
                L.Remove(-2);
            }
            if (!L.IsFunction(-1))
            {
                L.Pop(1);
                return null;
            }
            return ToLuaFunction();
        }

        /// <summary>
        /// Takes the function on top of the stack off it.
        /// </summary>
        internal LuaFunction ToLuaFunction()
        {
            IntPtr pointer = L.ToPointer(-1);
            LuaFunction function;
            if (_functions.TryGetValue(pointer, out function))
            {
                L.Pop(1);
                return function;
            }
            function = new LuaFunction(L.Ref(LuaRegistry.Index), this);
            _functions[pointer] = function;
            return function;
        }

        internal void Push(object value)
        {
            if (value == null) L.PushNil();
            else if (value is string) L.PushString((string)value);
            else if (value is bool) L.PushBoolean((bool)value);
            else if (value is int || value is long) L.PushInteger(Convert.ToInt64(value));
            else if (value is IConvertible) L.PushNumber(Convert.ToDouble(value));
            else if (value is LuaFunction) L.RawGetInteger(LuaRegistry.Index, ((LuaFunction)value).reference);
            else throw new LuaException("cannot pass a " + value.GetType().Name + " to Lua");
        }

        internal LuaException PopError()
        {
            string message = L.ToString(-1);
            L.Pop(1);
            return new LuaException(message);
        }

        public void Dispose()
        {
            if (L == null) return;
            _functions.Clear();
            L.Close();
            L = null;
        }
    }

    public class LuaException : Exception
    {
        public LuaException(string message) : base(message) { }
    }
}
