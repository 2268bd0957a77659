// Replaces tolua#'s ToLua and TypeChecker (tolua# is not here) and hands on to KeraLua: argument checks, conversions and pushes.
using System;
using System.Reflection;
using KeraLua;

namespace LuaInterface
{
    /// <summary>
    /// Reads and converts values and pushes them with KeraLua calls. Lua numbers come back as
    /// double and are converted to the parameter type only in TryConvert.
    /// </summary>
    public static class ToLua
    {
        internal static Lua Get(IntPtr L) => Lua.FromIntPtr(L);

        static LuaState State(IntPtr L) => LuaState.Get(L);

        static LuaException BadArgument(IntPtr L, int pos, string expected)
        {
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", pos, expected, Get(L).TypeName(pos)));
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int top = Get(L).GetTop();
            if (top != count)
            {
                throw new LuaException(string.Format("no overload for method takes '{0}' arguments", top));
            }
        }

        // ---- reads ----

        /// <summary>Any Lua value: nil, bool, number (double), string, LuaFunction, LuaTable or the C# object of a userdata.</summary>
        public static object ToVarObject(IntPtr L, int pos)
        {
            Lua l = Get(L);
            switch (l.Type(pos))
            {
                case LuaType.Boolean: return l.ToBoolean(pos);
                case LuaType.Number: return l.ToNumber(pos);
                case LuaType.String: return l.ToString(pos, false);
                case LuaType.Function:
                    l.PushCopy(pos);
                    return State(L).ToLuaFunction(l);
                case LuaType.Table:
                    l.PushCopy(pos);
                    return State(L).ToLuaTable(l);
                case LuaType.UserData:
                    object o;
                    State(L).TryGetObject(l, pos, out o);
                    return o;
                case LuaType.LightUserData: return l.ToUserData(pos);
                default: return null;
            }
        }

        public static object ToObject(IntPtr L, int pos) => ToVarObject(L, pos);

        public static string ToString(IntPtr L, int pos)
        {
            Lua l = Get(L);
            LuaType type = l.Type(pos);
            if (type == LuaType.String || type == LuaType.Number) return l.ToString(pos, false);
            return ToVarObject(L, pos)?.ToString();
        }

        public static string[] ToStringArray(IntPtr L, int pos) => (string[])CheckObject(L, pos, typeof(string[]));

        public static object CheckObject<T>(IntPtr L, int pos) => CheckObject(L, pos, typeof(T));

        /// <summary>The value at pos as t: nil is null, numbers convert to numeric and enum types,
        /// tables to arrays, functions to delegates; anything else that is not a t is an error.</summary>
        public static object CheckObject(IntPtr L, int pos, Type t)
        {
            object value = ToVarObject(L, pos);
            object result;
            if (TryConvert(value, t, out result)) return result;
            throw BadArgument(L, pos, t.FullName);
        }

        internal static bool TryConvert(object value, Type t, out object result)
        {
            result = value;
            if (value == null) return !t.IsValueType || Nullable.GetUnderlyingType(t) != null;
            if (t.IsInstanceOfType(value)) return true;
            t = Nullable.GetUnderlyingType(t) ?? t;
            if (value is double d)
            {
                if (t.IsEnum) result = Enum.ToObject(t, (long)d);
                else if (t == typeof(char)) result = (char)(long)d;
                else if (t.IsPrimitive && t != typeof(bool) && t != typeof(IntPtr)) result = Convert.ChangeType(d, t);
                else return false;
                return true;
            }
            if (value is LuaFunction f && typeof(Delegate).IsAssignableFrom(t))
            {
                MethodInfo create = typeof(DelegateTraits<>).MakeGenericType(t).GetMethod("Create", new[] { typeof(LuaFunction) });
                result = create.Invoke(null, new object[] { f });
                return true;
            }
            if (value is string s && t == typeof(byte[]))
            {
                result = System.Text.Encoding.UTF8.GetBytes(s);
                return true;
            }
            if (value is LuaTable table && t.IsArray)
            {
                Lua l = table.state.L;
                l.RawGetInteger(LuaRegistry.Index, table.reference);
                int n = (int)l.RawLen(-1);
                Array array = Array.CreateInstance(t.GetElementType(), n);
                try
                {
                    for (int i = 0; i < n; i++)
                    {
                        l.RawGetInteger(-1, i + 1);
                        object element = ToVarObject(l.Handle, -1);
                        l.Pop(1);
                        if (!TryConvert(element, t.GetElementType(), out element)) return false;
                        array.SetValue(element, i);
                    }
                }
                finally
                {
                    l.Pop(1);
                }
                result = array;
                return true;
            }
            return false;
        }

        public static string CheckString(IntPtr L, int pos)
        {
            Lua l = Get(L);
            LuaType type = l.Type(pos);
            if (type == LuaType.String || type == LuaType.Number) return l.ToString(pos, false);
            if (type == LuaType.Nil || type == LuaType.None) return null;
            throw BadArgument(L, pos, "string");
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int pos)
        {
            LuaType type = Get(L).Type(pos);
            if (type == LuaType.Function || type == LuaType.Nil) return (LuaFunction)ToVarObject(L, pos);
            throw BadArgument(L, pos, "function");
        }

        public static LuaTable CheckLuaTable(IntPtr L, int pos)
        {
            LuaType type = Get(L).Type(pos);
            if (type == LuaType.Table || type == LuaType.Nil) return (LuaTable)ToVarObject(L, pos);
            throw BadArgument(L, pos, "table");
        }

        /// <summary>nil is null; a Lua function becomes a T made by DelegateTraits&lt;T&gt;.Create; a pushed T comes back.</summary>
        public static Delegate CheckDelegate<T>(IntPtr L, int pos) where T : Delegate
        {
            object value = ToVarObject(L, pos);
            if (value == null) return null;
            if (value is LuaFunction f) return DelegateTraits<T>.Create(f);
            if (value is T d) return d;
            throw BadArgument(L, pos, typeof(T).FullName);
        }

        public static byte[] CheckByteBuffer(IntPtr L, int pos)
        {
            Lua l = Get(L);
            if (l.Type(pos) == LuaType.String) return l.ToBuffer(pos, false);
            object value = ToVarObject(L, pos);
            if (value == null || value is byte[]) return (byte[])value;
            if (value is LuaByteBuffer b) return b.buffer;
            if (value is LuaTable) return (byte[])CheckObject(L, pos, typeof(byte[]));   // a byte[] pushed as a table
            throw BadArgument(L, pos, "string");
        }

        public static T[] CheckNumberArray<T>(IntPtr L, int pos) where T : struct => (T[])CheckObject(L, pos, typeof(T[]));

        // ---- pushes ----

        /// <summary>Pushes any value: null as nil, numbers (enums as integers), strings, bools,
        /// LuaByteBuffer as a string, LuaFunction/LuaTable as themselves, arrays as tables, delegates,
        /// other objects as userdata (the same object always gives the same userdata).</summary>
        public static void Push(IntPtr L, object o)
        {
            Lua l = Get(L);
            switch (o)
            {
                case null: l.PushNil(); break;
                case string s: l.PushString(s); break;
                case bool b: l.PushBoolean(b); break;
                // Enums go to Lua as plain integers here, unlike tolua#, which pushes them as
                // userdata of the enum's class.
                case Enum e: l.PushInteger(Convert.ToInt64(e)); break;
                case int _: case long _: case short _: case sbyte _: case byte _: case ushort _: case uint _: case char _:
                    l.PushInteger(Convert.ToInt64(o)); break;
                case ulong _: case float _: case double _: case decimal _:
                    l.PushNumber(Convert.ToDouble(o)); break;
                case LuaByteBuffer buffer: l.PushBuffer(buffer.buffer ?? new byte[0]); break;
                case LuaFunction f: l.RawGetInteger(LuaRegistry.Index, f.reference); break;
                case LuaTable t: l.RawGetInteger(LuaRegistry.Index, t.reference); break;
                case Delegate d: Push(L, d); break;
                case Array a: Push(L, a); break;
                default: State(L).PushUserData(l, o); break;
            }
        }

        /// <summary>A delegate made from a Lua function pushes that function; others are callable userdata.</summary>
        public static void Push(IntPtr L, Delegate d)
        {
            if (d != null && d.Target is LuaDelegate target && target.func != null) Push(L, target.func);
            else if (d == null) Get(L).PushNil();
            else State(L).PushUserData(Get(L), d);
        }

        /// <summary>An array as a Lua table (1-based).</summary>
        public static void Push(IntPtr L, Array array)
        {
            Lua l = Get(L);
            if (array == null)
            {
                l.PushNil();
                return;
            }
            // Arrays go to Lua as new 1-based tables of copied elements, unlike tolua#, which
            // pushes a System.Array as userdata. Lua changes to the table do not reach the C#
            // array.
            l.CreateTable(array.Length, 0);
            for (int i = 0; i < array.Length; i++)
            {
                Push(L, array.GetValue(i));
                l.RawSetInteger(-2, i + 1);
            }
        }

        public static void PushObject(IntPtr L, object o) => Push(L, o);

        public static void PushSealed<T>(IntPtr L, T o) => Push(L, (object)o);

        /// <summary>__tostring of C# objects.</summary>
        public static int op_ToString(IntPtr L)
        {
            try
            {
                object o = ToVarObject(L, 1);
                Get(L).PushString(o is LuaTable ? "table" : o?.ToString() ?? "null");
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        /// <summary>__call of a C# delegate pushed as userdata: arguments converted to its parameters.</summary>
        internal static int CallDelegate(IntPtr L)
        {
            try
            {
                Delegate d = (Delegate)ToVarObject(L, 1);
                ParameterInfo[] parameters = d.Method.GetParameters();
                object[] args = new object[parameters.Length];
                for (int i = 0; i < args.Length; i++)
                {
                    args[i] = CheckObject(L, i + 2, parameters[i].ParameterType);
                }
                object result;
                try
                {
                    result = d.DynamicInvoke(args);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException ?? e;
                }
                if (d.Method.ReturnType == typeof(void)) return 0;
                Push(L, result);
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }
    }

    public static class TypeChecker
    {
        /// <summary>nil, a Lua function or a pushed delegate of type t.</summary>
        public static bool CheckDelegateType(Type t, IntPtr L, int pos)
        {
            LuaType type = ToLua.Get(L).Type(pos);
            if (type == LuaType.Nil || type == LuaType.Function) return true;
            return type == LuaType.UserData && t.IsInstanceOfType(ToLua.ToVarObject(L, pos));
        }

        public static bool CheckTypes<T1>(IntPtr L, int pos)
        {
            return TypeTraits<T1>.Check != null ? TypeTraits<T1>.Check(L, pos) : CheckType(typeof(T1), L, pos);
        }

        /// <summary>Whether the value at pos can be taken as t (without converting it).</summary>
        public static bool CheckType(Type t, IntPtr L, int pos)
        {
            switch (ToLua.Get(L).Type(pos))
            {
                case LuaType.None:
                case LuaType.Nil: return !t.IsValueType || Nullable.GetUnderlyingType(t) != null;
                case LuaType.Number: return t == typeof(object) || t.IsEnum || (t.IsPrimitive && t != typeof(bool));
                case LuaType.String: return t == typeof(string) || t == typeof(object) || t == typeof(byte[]);
                case LuaType.Boolean: return t == typeof(bool) || t == typeof(object);
                case LuaType.Function: return t == typeof(LuaFunction) || t == typeof(object) || typeof(Delegate).IsAssignableFrom(t);
                case LuaType.Table: return t == typeof(LuaTable) || t == typeof(object) || t.IsArray;
                case LuaType.UserData: return t.IsInstanceOfType(ToLua.ToVarObject(L, pos));
                default: return false;
            }
        }
    }
}
