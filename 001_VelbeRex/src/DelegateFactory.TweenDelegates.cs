/*
 * Turns Lua functions into DOTween delegates: TweenCallback, and DOGetter<T> and DOSetter<T> for
 * several number types, string and the DOTween surrogate wrapper types. Every factory makes the
 * same three-way choice. A null function yields a do-nothing or default-returning delegate. A
 * false flag binds the delegate to Call on a per-type Event wrapper that holds only the function.
 * A true flag binds it to CallWithSelf on a wrapper that also holds the self table, and each
 * wrapper's method field is then filled from the finished delegate. Check_ methods ask TypeChecker
 * whether a Lua stack slot fits a delegate type, and Push_ methods send a delegate to Lua through
 * ToLua.Push as a plain Delegate.
 */
using System;
using LuaInterface;
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Core;
using UnityEngine.EventSystems;

using Object = UnityEngine.Object;

public partial class DelegateFactory
{
    // Methods
    /// <summary>
    /// Builds a TweenCallback over a Lua function. It has the shape of System.Action but is a
    /// separate type, so it has its own factory, check and push.
    /// </summary>
    public TweenCallback DG_Tweening_TweenCallback(LuaFunction func, LuaTable self, bool flag)
    {
        // The null test comes before the flag is read, so a null func with flag true never reaches
        // self. The result is then the empty callback, not an error.
        if (func == null)
        {
            // The fallback callback has an empty body, so whatever fires it runs nothing.
            TweenCallback local1 = delegate {
            };
            return local1;
        }
        // With flag false, self is dropped even when it is not null; only func reaches the
        // wrapper.
        if (!flag)
        {
            // The one-argument constructor builds a wrapper from the function alone, and the
            // callback below is bound to its Call method.
            DG_Tweening_TweenCallback_Event target = new DG_Tweening_TweenCallback_Event(func);
            // The delegate keeps a reference to its target instance, so the wrapper, and the
            // LuaFunction it holds, stay reachable as long as the returned callback is.
            TweenCallback local2 = new TweenCallback(target.Call);
            // Method can only be read once the delegate exists, which is why this assignment
            // follows construction. In this branch it records the MethodInfo of the wrapper's
            // Call.
            target.method = local2.Method;
            // Every call to this factory allocates a new wrapper, so passing the same LuaFunction
            // twice gives two distinct TweenCallback instances.
            return local2;
        }
        // With flag true, both func and self are handed to the wrapper, and the callback binds to
        // CallWithSelf instead of Call.
        DG_Tweening_TweenCallback_Event event3 = new DG_Tweening_TweenCallback_Event(func, self);
        TweenCallback local4 = new TweenCallback(event3.CallWithSelf);
        // The same ordering rule applies as in the other branch. Here the stored MethodInfo is
        // CallWithSelf, so the method field shows which of the two entry points the delegate uses.
        event3.method = local4.Method;
        return local4;
    }

    /// <summary>
    /// Returns true when the Lua value at stack index pos can be taken as a TweenCallback. The
    /// whole decision comes from TypeChecker.CheckDelegateType with that type.
    /// </summary>
    private bool Check_DG_Tweening_TweenCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(TweenCallback), L, pos);
    }

    /// <summary>
    /// The cast to Delegate makes overload resolution treat the callback as a general delegate, so
    /// it reaches Lua by the same path as every other push in this class.
    /// </summary>
    private void Push_DG_Tweening_TweenCallback(IntPtr L, TweenCallback o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a DOGetter&lt;float&gt; over a Lua function, with the same flag and self rules as
    /// the ulong getter.
    /// </summary>
    public DOGetter<float> DG_Tweening_Core_DOGetter_float(LuaFunction func, LuaTable self, bool flag)
    {
        // A real function is needed before flag and self have any effect; with func null, both are
        // ignored.
        if (func == null)
        {
            DOGetter<float> local1 = delegate {
                // A missing getter yields 0, so a tween with no getter starts from zero.
                return 0f;
            };
            return local1;
        }
        // Without the flag, the float getter wraps only func, even if the caller passed a self
        // table.
        if (!flag)
        {
            // The wrapper is specific to float, so its Call has the DOGetter<float> shape of no
            // arguments and a float result.
            DG_Tweening_Core_DOGetter_float_Event target = new DG_Tweening_Core_DOGetter_float_Event(func);
            DOGetter<float> local2 = new DOGetter<float>(target.Call);
            // Storing the MethodInfo after the delegate is made is the same step each factory in
            // this class takes before returning.
            target.method = local2.Method;
            return local2;
        }
        // When flag is true, self travels with func into the wrapper, and the getter binds to
        // CallWithSelf.
        DG_Tweening_Core_DOGetter_float_Event event3 = new DG_Tweening_Core_DOGetter_float_Event(func, self);
        DOGetter<float> local4 = new DOGetter<float>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    /// <summary>
    /// Tells a caller whether stack slot pos holds something TypeChecker accepts as a
    /// DOGetter&lt;float&gt;, before any conversion is tried.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOGetter_float(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOGetter<float>), L, pos);
    }

    /// <summary>
    /// Upcast to Delegate, so the float getter is pushed the same way as every other delegate type
    /// here.
    /// </summary>
    private void Push_DG_Tweening_Core_DOGetter_float(IntPtr L, DOGetter<float> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a DOSetter&lt;float&gt;. The null func gives a setter that ignores every value.
    /// </summary>
    public DOSetter<float> DG_Tweening_Core_DOSetter_float(LuaFunction func, LuaTable self, bool flag)
    {
        // A null function is checked first; the flag matters only when there is a real setter to
        // wrap.
        if (func == null)
        {
            // The parameter is accepted and unused, which keeps the signature of DOSetter<float>
            // while discarding each value a tween writes.
            DOSetter<float> local1 = delegate(float param0) {
            };
            return local1;
        }
        // Flag false means a wrapper built from func alone; any self table is not kept.
        if (!flag)
        {
            DG_Tweening_Core_DOSetter_float_Event target = new DG_Tweening_Core_DOSetter_float_Event(func);
            // The delegate points at the wrapper's Call, which takes the float value being set.
            DOSetter<float> local2 = new DOSetter<float>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        // With flag true, the setter wrapper also keeps self, and the delegate binds to
        // CallWithSelf.
        DG_Tweening_Core_DOSetter_float_Event event3 = new DG_Tweening_Core_DOSetter_float_Event(func, self);
        DOSetter<float> local4 = new DOSetter<float>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    /// <summary>
    /// A false result means the value at pos was rejected as a DOSetter&lt;float&gt; by
    /// TypeChecker.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOSetter_float(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<float>), L, pos);
    }

    /// <summary>
    /// Pushes the setter as a plain Delegate.
    /// </summary>
    private void Push_DG_Tweening_Core_DOSetter_float(IntPtr L, DOSetter<float> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a DOGetter&lt;double&gt;. The null-func branch returns 0.0.
    /// </summary>
    public DOGetter<double> DG_Tweening_Core_DOGetter_double(LuaFunction func, LuaTable self, bool flag)
    {
        // The null check comes first here too, so flag and self are ignored when no function is
        // given.
        if (func == null)
        {
            DOGetter<double> local1 = delegate {
                return 0.0;
            };
            return local1;
        }
        // Flag false builds the double getter from func only.
        if (!flag)
        {
            DG_Tweening_Core_DOGetter_double_Event target = new DG_Tweening_Core_DOGetter_double_Event(func);
            // Bound to Call on the double-specific wrapper, whose return type must be double to
            // fit DOGetter<double>.
            DOGetter<double> local2 = new DOGetter<double>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        // With flag true, self is kept alongside func, and the getter binds to CallWithSelf.
        DG_Tweening_Core_DOGetter_double_Event event3 = new DG_Tweening_Core_DOGetter_double_Event(func, self);
        DOGetter<double> local4 = new DOGetter<double>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    /// <summary>
    /// Checks stack slot pos against DOGetter&lt;double&gt; through TypeChecker.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOGetter_double(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOGetter<double>), L, pos);
    }

    /// <summary>
    /// Same Delegate-typed push as the other getters.
    /// </summary>
    private void Push_DG_Tweening_Core_DOGetter_double(IntPtr L, DOGetter<double> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a DOSetter&lt;double&gt;. The null func gives a setter that ignores every value.
    /// </summary>
    public DOSetter<double> DG_Tweening_Core_DOSetter_double(LuaFunction func, LuaTable self, bool flag)
    {
        // With no function, the result is a setter that takes a double and discards it; flag and
        // self are not read.
        if (func == null)
        {
            DOSetter<double> local1 = delegate(double param0) {
            };
            return local1;
        }
        // Flag false keeps only func in the wrapper.
        if (!flag)
        {
            DG_Tweening_Core_DOSetter_double_Event target = new DG_Tweening_Core_DOSetter_double_Event(func);
            // Each call makes a new wrapper and delegate, so setters built from one LuaFunction
            // are still separate objects.
            DOSetter<double> local2 = new DOSetter<double>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        // With flag true, the double setter wrapper also holds self and is entered through
        // CallWithSelf.
        DG_Tweening_Core_DOSetter_double_Event event3 = new DG_Tweening_Core_DOSetter_double_Event(func, self);
        DOSetter<double> local4 = new DOSetter<double>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    /// <summary>
    /// TypeChecker decides whether pos can stand for a DOSetter&lt;double&gt;.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOSetter_double(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<double>), L, pos);
    }

    /// <summary>
    /// Sends the double setter to Lua as a Delegate.
    /// </summary>
    private void Push_DG_Tweening_Core_DOSetter_double(IntPtr L, DOSetter<double> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a DOGetter&lt;int&gt;. The null-func branch returns 0.
    /// </summary>
    public DOGetter<int> DG_Tweening_Core_DOGetter_int(LuaFunction func, LuaTable self, bool flag)
    {
        // The null function case returns before any wrapper is allocated.
        if (func == null)
        {
            DOGetter<int> local1 = delegate {
                return 0;
            };
            return local1;
        }
        // Flag false builds an int getter wrapper from func alone.
        if (!flag)
        {
            DG_Tweening_Core_DOGetter_int_Event target = new DG_Tweening_Core_DOGetter_int_Event(func);
            // The delegate is bound to Call, whose int result is what the tween receives when it
            // reads the value.
            DOGetter<int> local2 = new DOGetter<int>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        // With flag true, self is stored too, and the getter goes through CallWithSelf.
        DG_Tweening_Core_DOGetter_int_Event event3 = new DG_Tweening_Core_DOGetter_int_Event(func, self);
        DOGetter<int> local4 = new DOGetter<int>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    /// <summary>
    /// Asks TypeChecker whether pos fits DOGetter&lt;int&gt;.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOGetter_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOGetter<int>), L, pos);
    }

    /// <summary>
    /// Pushes the int getter as a Delegate.
    /// </summary>
    private void Push_DG_Tweening_Core_DOGetter_int(IntPtr L, DOGetter<int> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a DOSetter&lt;int&gt;. The null func gives a setter that ignores every value.
    /// </summary>
    public DOSetter<int> DG_Tweening_Core_DOSetter_int(LuaFunction func, LuaTable self, bool flag)
    {
        // With a null func, the setter below accepts an int and does nothing with it, whatever
        // flag says.
        if (func == null)
        {
            DOSetter<int> local1 = delegate(int param0) {
            };
            return local1;
        }
        // Flag false ignores self and wraps only func.
        if (!flag)
        {
            DG_Tweening_Core_DOSetter_int_Event target = new DG_Tweening_Core_DOSetter_int_Event(func);
            // Call on the int setter wrapper takes the single int argument.
            DOSetter<int> local2 = new DOSetter<int>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        // With flag true, self joins func in the wrapper, and the setter is bound to CallWithSelf.
        DG_Tweening_Core_DOSetter_int_Event event3 = new DG_Tweening_Core_DOSetter_int_Event(func, self);
        DOSetter<int> local4 = new DOSetter<int>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    /// <summary>
    /// True only when TypeChecker accepts stack slot pos as a DOSetter&lt;int&gt;.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOSetter_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<int>), L, pos);
    }

    /// <summary>
    /// Delegate-typed push for the int setter.
    /// </summary>
    private void Push_DG_Tweening_Core_DOSetter_int(IntPtr L, DOSetter<int> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a DOGetter&lt;uint&gt;. The null-func branch returns 0.
    /// </summary>
    public DOGetter<uint> DG_Tweening_Core_DOGetter_uint(LuaFunction func, LuaTable self, bool flag)
    {
        // As in the other factories, a null function is handled before flag or self.
        if (func == null)
        {
            DOGetter<uint> local1 = delegate {
                // The int literal 0 is a constant that converts implicitly to uint, so the
                // fallback getter yields 0u.
                return 0;
            };
            return local1;
        }
        // Flag false wraps only func.
        if (!flag)
        {
            DG_Tweening_Core_DOGetter_uint_Event target = new DG_Tweening_Core_DOGetter_uint_Event(func);
            // The wrapper's Call must return uint to match DOGetter<uint>.
            DOGetter<uint> local2 = new DOGetter<uint>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        // With flag true, the uint getter keeps self and binds to CallWithSelf.
        DG_Tweening_Core_DOGetter_uint_Event event3 = new DG_Tweening_Core_DOGetter_uint_Event(func, self);
        DOGetter<uint> local4 = new DOGetter<uint>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    /// <summary>
    /// Checks pos against DOGetter&lt;uint&gt;.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOGetter_uint(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOGetter<uint>), L, pos);
    }

    /// <summary>
    /// Pushes the uint getter as a plain Delegate.
    /// </summary>
    private void Push_DG_Tweening_Core_DOGetter_uint(IntPtr L, DOGetter<uint> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a DOSetter&lt;uint&gt;. The null func gives a setter that ignores every value.
    /// </summary>
    public DOSetter<uint> DG_Tweening_Core_DOSetter_uint(LuaFunction func, LuaTable self, bool flag)
    {
        // A null func gives a do-nothing setter for uint, with flag and self unused.
        if (func == null)
        {
            DOSetter<uint> local1 = delegate(uint param0) {
            };
            return local1;
        }
        // Flag false means no self in the wrapper.
        if (!flag)
        {
            DG_Tweening_Core_DOSetter_uint_Event target = new DG_Tweening_Core_DOSetter_uint_Event(func);
            // The setter delegate targets the wrapper's Call, which takes the uint being written.
            DOSetter<uint> local2 = new DOSetter<uint>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        // With flag true, self is stored as well, and the setter is entered through CallWithSelf.
        DG_Tweening_Core_DOSetter_uint_Event event3 = new DG_Tweening_Core_DOSetter_uint_Event(func, self);
        DOSetter<uint> local4 = new DOSetter<uint>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    /// <summary>
    /// Uses TypeChecker to see whether pos can be a DOSetter&lt;uint&gt;.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOSetter_uint(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<uint>), L, pos);
    }

    /// <summary>
    /// Delegate-typed push for the uint setter.
    /// </summary>
    private void Push_DG_Tweening_Core_DOSetter_uint(IntPtr L, DOSetter<uint> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a DOGetter&lt;long&gt;. The null-func branch returns 0L.
    /// </summary>
    public DOGetter<long> DG_Tweening_Core_DOGetter_long(LuaFunction func, LuaTable self, bool flag)
    {
        // The function is checked for null first; only then does the flag choose a wrapper form.
        if (func == null)
        {
            DOGetter<long> local1 = delegate {
                return 0L;
            };
            return local1;
        }
        // Flag false wraps func alone for the long getter.
        if (!flag)
        {
            DG_Tweening_Core_DOGetter_long_Event target = new DG_Tweening_Core_DOGetter_long_Event(func);
            // Bound to Call, whose long result is returned to the tween.
            DOGetter<long> local2 = new DOGetter<long>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        // With flag true, self is carried into the wrapper, and the getter binds to CallWithSelf.
        DG_Tweening_Core_DOGetter_long_Event event3 = new DG_Tweening_Core_DOGetter_long_Event(func, self);
        DOGetter<long> local4 = new DOGetter<long>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    /// <summary>
    /// TypeChecker tests pos against DOGetter&lt;long&gt;.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOGetter_long(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOGetter<long>), L, pos);
    }

    /// <summary>
    /// Pushes the long getter as a Delegate.
    /// </summary>
    private void Push_DG_Tweening_Core_DOGetter_long(IntPtr L, DOGetter<long> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a DOSetter&lt;long&gt;. The null func gives a setter that ignores every value.
    /// </summary>
    public DOSetter<long> DG_Tweening_Core_DOSetter_long(LuaFunction func, LuaTable self, bool flag)
    {
        // With no function, the long setter ignores its argument; the flag is never read.
        if (func == null)
        {
            DOSetter<long> local1 = delegate(long param0) {
            };
            return local1;
        }
        // Flag false keeps only func.
        if (!flag)
        {
            DG_Tweening_Core_DOSetter_long_Event target = new DG_Tweening_Core_DOSetter_long_Event(func);
            // Call on the long setter wrapper receives the value written by the tween.
            DOSetter<long> local2 = new DOSetter<long>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        // With flag true, the wrapper also keeps self, and CallWithSelf becomes the entry point.
        DG_Tweening_Core_DOSetter_long_Event event3 = new DG_Tweening_Core_DOSetter_long_Event(func, self);
        DOSetter<long> local4 = new DOSetter<long>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    /// <summary>
    /// Checks stack slot pos for a DOSetter&lt;long&gt;.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOSetter_long(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<long>), L, pos);
    }

    /// <summary>
    /// Delegate-typed push for the long setter.
    /// </summary>
    private void Push_DG_Tweening_Core_DOSetter_long(IntPtr L, DOSetter<long> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a DOGetter&lt;ulong&gt; over a Lua function, with the same null, flag and self
    /// handling as the other getters in this class.
    /// </summary>
    public DOGetter<ulong> DG_Tweening_Core_DOGetter_ulong(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOGetter<ulong> local1 = delegate {
                // 0L is a constant long, and since it is in range it converts implicitly to ulong;
                // the fallback getter therefore returns 0.
                return 0L;
            };
            return local1;
        }
        // Flag false drops self and wraps func only.
        if (!flag)
        {
            DG_Tweening_Core_DOGetter_ulong_Event target = new DG_Tweening_Core_DOGetter_ulong_Event(func);
            // The delegate is bound to Call on the ulong-specific wrapper.
            DOGetter<ulong> local2 = new DOGetter<ulong>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        // With flag true, self is stored as well, and the getter binds to CallWithSelf.
        DG_Tweening_Core_DOGetter_ulong_Event event3 = new DG_Tweening_Core_DOGetter_ulong_Event(func, self);
        DOGetter<ulong> local4 = new DOGetter<ulong>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    /// <summary>
    /// TypeChecker decides whether pos fits DOGetter&lt;ulong&gt;.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOGetter_ulong(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOGetter<ulong>), L, pos);
    }

    /// <summary>
    /// Pushes the ulong getter to Lua as a Delegate.
    /// </summary>
    private void Push_DG_Tweening_Core_DOGetter_ulong(IntPtr L, DOGetter<ulong> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a DOSetter&lt;ulong&gt;: a discarding setter for a null func, otherwise a wrapper
    /// bound to Call or, when flag is true, to CallWithSelf.
    /// </summary>
    public DOSetter<ulong> DG_Tweening_Core_DOSetter_ulong(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The ulong parameter is taken only to match the delegate signature; its value is not
            // used.
            DOSetter<ulong> local1 = delegate(ulong param0) {
            };
            return local1;
        }
        // Flag false wraps only func.
        if (!flag)
        {
            DG_Tweening_Core_DOSetter_ulong_Event target = new DG_Tweening_Core_DOSetter_ulong_Event(func);
            DOSetter<ulong> local2 = new DOSetter<ulong>(target.Call);
            // The MethodInfo of Call is copied onto the wrapper now that the delegate exists.
            target.method = local2.Method;
            return local2;
        }
        // With flag true, func and self go into the wrapper together.
        DG_Tweening_Core_DOSetter_ulong_Event event3 = new DG_Tweening_Core_DOSetter_ulong_Event(func, self);
        DOSetter<ulong> local4 = new DOSetter<ulong>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    /// <summary>
    /// Checks pos against DOSetter&lt;ulong&gt;.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOSetter_ulong(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<ulong>), L, pos);
    }

    /// <summary>
    /// Delegate-typed push for the ulong setter.
    /// </summary>
    private void Push_DG_Tweening_Core_DOSetter_ulong(IntPtr L, DOSetter<ulong> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a DOGetter&lt;string&gt; over a Lua function, choosing among fallback, Call and
    /// CallWithSelf in the same way as the numeric getters.
    /// </summary>
    public DOGetter<string> DG_Tweening_Core_DOGetter_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOGetter<string> local1 = delegate {
                // The fallback returns null, so anything reading through this getter has to cope
                // with a null string when no function was given.
                return null;
            };
            return local1;
        }
        // Flag false wraps func alone.
        if (!flag)
        {
            DG_Tweening_Core_DOGetter_string_Event target = new DG_Tweening_Core_DOGetter_string_Event(func);
            // Bound to Call, whose string result is handed back to DOTween.
            DOGetter<string> local2 = new DOGetter<string>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        // With flag true, self is kept too, and the getter uses CallWithSelf.
        DG_Tweening_Core_DOGetter_string_Event event3 = new DG_Tweening_Core_DOGetter_string_Event(func, self);
        DOGetter<string> local4 = new DOGetter<string>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    /// <summary>
    /// TypeChecker tests whether pos fits DOGetter&lt;string&gt;.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOGetter_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOGetter<string>), L, pos);
    }

    /// <summary>
    /// Pushes the string getter as a Delegate.
    /// </summary>
    private void Push_DG_Tweening_Core_DOGetter_string(IntPtr L, DOGetter<string> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a DOSetter&lt;string&gt;: the null case discards every string, including null, and
    /// the flag picks Call or CallWithSelf otherwise.
    /// </summary>
    public DOSetter<string> DG_Tweening_Core_DOSetter_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOSetter<string> local1 = delegate(string param0) {
            };
            return local1;
        }
        // Flag false keeps self out of the wrapper.
        if (!flag)
        {
            DG_Tweening_Core_DOSetter_string_Event target = new DG_Tweening_Core_DOSetter_string_Event(func);
            // The setter targets Call, which receives the string being written.
            DOSetter<string> local2 = new DOSetter<string>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        // With flag true, the wrapper holds both func and self and is entered through
        // CallWithSelf.
        DG_Tweening_Core_DOSetter_string_Event event3 = new DG_Tweening_Core_DOSetter_string_Event(func, self);
        DOSetter<string> local4 = new DOSetter<string>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    /// <summary>
    /// Checks pos for a DOSetter&lt;string&gt;.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOSetter_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<string>), L, pos);
    }

    /// <summary>
    /// Delegate-typed push for the string setter.
    /// </summary>
    private void Push_DG_Tweening_Core_DOSetter_string(IntPtr L, DOSetter<string> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a getter for DOTween's Vector2Wrapper surrogate over a Lua function, using the same
    /// three-way choice as the plain-value getters.
    /// </summary>
    public DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> local1 = delegate {
                // default(...) gives the default value of the wrapper type, so a missing function
                // yields that value instead of an error.
                return default(DG.Tweening.Core.Surrogates.Vector2Wrapper);
            };
            return local1;
        }
        // Flag false wraps func only.
        if (!flag)
        {
            DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event target = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event(func);
            // Bound to Call, which must produce a Vector2Wrapper for DOGetter.
            DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> local2 = new DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        // With flag true, self is stored, and the getter binds to CallWithSelf.
        DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event event3 = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event(func, self);
        DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> local4 = new DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    /// <summary>
    /// TypeChecker decides whether pos can be a DOGetter of Vector2Wrapper.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>), L, pos);
    }

    /// <summary>
    /// Pushes the Vector2Wrapper getter as a Delegate.
    /// </summary>
    private void Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper(IntPtr L, DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a setter for the Vector2Wrapper surrogate; a null func yields one that discards each
    /// value.
    /// </summary>
    public DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> local1 = delegate(DG.Tweening.Core.Surrogates.Vector2Wrapper param0) {
            };
            return local1;
        }
        // Flag false ignores self.
        if (!flag)
        {
            DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event target = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event(func);
            // The delegate targets Call, which takes the Vector2Wrapper value passed in.
            DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> local2 = new DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        // With flag true, self is carried in and the entry point is CallWithSelf.
        DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event event3 = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event(func, self);
        DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> local4 = new DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    /// <summary>
    /// Checks pos against a DOSetter of Vector2Wrapper.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>), L, pos);
    }

    /// <summary>
    /// Delegate-typed push for the Vector2Wrapper setter.
    /// </summary>
    private void Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper(IntPtr L, DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a getter for the Vector3Wrapper surrogate by the same null, flag and self rules.
    /// </summary>
    public DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> local1 = delegate {
                // A null function leads to the default Vector3Wrapper being returned each time the
                // getter is called.
                return default(DG.Tweening.Core.Surrogates.Vector3Wrapper);
            };
            return local1;
        }
        // Flag false wraps only func.
        if (!flag)
        {
            DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event target = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event(func);
            // Bound to Call on the Vector3Wrapper getter wrapper.
            DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> local2 = new DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        // With flag true, self goes into the wrapper and CallWithSelf is used.
        DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event event3 = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event(func, self);
        DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> local4 = new DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    /// <summary>
    /// TypeChecker tests pos for a DOGetter of Vector3Wrapper.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>), L, pos);
    }

    /// <summary>
    /// Pushes the Vector3Wrapper getter as a Delegate.
    /// </summary>
    private void Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper(IntPtr L, DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a setter for the Vector3Wrapper surrogate; with no function, each written value is
    /// dropped.
    /// </summary>
    public DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> local1 = delegate(DG.Tweening.Core.Surrogates.Vector3Wrapper param0) {
            };
            return local1;
        }
        // Flag false keeps only func.
        if (!flag)
        {
            DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event target = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event(func);
            // Call receives each Vector3Wrapper the tween writes.
            DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> local2 = new DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        // With flag true, func and self are kept together, and the setter binds to CallWithSelf.
        DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event event3 = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event(func, self);
        DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> local4 = new DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    /// <summary>
    /// Checks pos against a DOSetter of Vector3Wrapper.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>), L, pos);
    }

    /// <summary>
    /// Delegate-typed push for the Vector3Wrapper setter.
    /// </summary>
    private void Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper(IntPtr L, DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a getter for the Vector4Wrapper surrogate, following the same three branches.
    /// </summary>
    public DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> local1 = delegate {
                // With no function, the getter always returns the default Vector4Wrapper.
                return default(DG.Tweening.Core.Surrogates.Vector4Wrapper);
            };
            return local1;
        }
        // Flag false wraps func alone.
        if (!flag)
        {
            DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event target = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event(func);
            // Bound to Call on the Vector4Wrapper getter wrapper.
            DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> local2 = new DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        // With flag true, self is added and the getter binds to CallWithSelf.
        DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event event3 = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event(func, self);
        DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> local4 = new DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    /// <summary>
    /// TypeChecker decides whether pos fits a DOGetter of Vector4Wrapper.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>), L, pos);
    }

    /// <summary>
    /// Pushes the Vector4Wrapper getter as a Delegate.
    /// </summary>
    private void Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper(IntPtr L, DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a setter for the Vector4Wrapper surrogate; a null function gives one that ignores its
    /// argument.
    /// </summary>
    public DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> local1 = delegate(DG.Tweening.Core.Surrogates.Vector4Wrapper param0) {
            };
            return local1;
        }
        // Flag false leaves self out.
        if (!flag)
        {
            DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event target = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event(func);
            // Call takes each Vector4Wrapper written by the tween.
            DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> local2 = new DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        // With flag true, both func and self are stored, and the entry point is CallWithSelf.
        DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event event3 = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event(func, self);
        DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> local4 = new DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    /// <summary>
    /// Checks pos for a DOSetter of Vector4Wrapper.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>), L, pos);
    }

    /// <summary>
    /// Delegate-typed push for the Vector4Wrapper setter.
    /// </summary>
    private void Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper(IntPtr L, DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a getter for the QuaternionWrapper surrogate with the same null, flag and self
    /// handling.
    /// </summary>
    public DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> local1 = delegate {
                // A missing function makes the getter return the default QuaternionWrapper.
                return default(DG.Tweening.Core.Surrogates.QuaternionWrapper);
            };
            return local1;
        }
        // Flag false wraps only func.
        if (!flag)
        {
            DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event target = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event(func);
            // Bound to Call, which must yield a QuaternionWrapper.
            DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> local2 = new DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        // With flag true, self is stored, and the getter uses CallWithSelf.
        DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event event3 = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event(func, self);
        DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> local4 = new DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    /// <summary>
    /// TypeChecker tests pos for a DOGetter of QuaternionWrapper.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>), L, pos);
    }

    /// <summary>
    /// Pushes the QuaternionWrapper getter as a Delegate.
    /// </summary>
    private void Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper(IntPtr L, DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a setter for the QuaternionWrapper surrogate; with no function, written values are
    /// discarded.
    /// </summary>
    public DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> local1 = delegate(DG.Tweening.Core.Surrogates.QuaternionWrapper param0) {
            };
            return local1;
        }
        // Flag false keeps self out of the wrapper.
        if (!flag)
        {
            DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event target = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event(func);
            // Call receives the QuaternionWrapper being set.
            DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> local2 = new DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        // With flag true, func and self both go in, and CallWithSelf is bound.
        DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event event3 = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event(func, self);
        DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> local4 = new DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    /// <summary>
    /// Checks pos against a DOSetter of QuaternionWrapper.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>), L, pos);
    }

    /// <summary>
    /// Delegate-typed push for the QuaternionWrapper setter.
    /// </summary>
    private void Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper(IntPtr L, DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a getter for the ColorWrapper surrogate by the same rules as the other getters.
    /// </summary>
    public DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper> DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper> local1 = delegate {
                // With no function, the getter returns the default ColorWrapper on every call.
                return default(DG.Tweening.Core.Surrogates.ColorWrapper);
            };
            return local1;
        }
        // Flag false wraps func only.
        if (!flag)
        {
            DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event target = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event(func);
            // Bound to Call on the ColorWrapper getter wrapper.
            DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper> local2 = new DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        // With flag true, self joins func, and the getter binds to CallWithSelf.
        DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event event3 = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event(func, self);
        DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper> local4 = new DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    /// <summary>
    /// TypeChecker decides whether pos fits a DOGetter of ColorWrapper.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper>), L, pos);
    }

    /// <summary>
    /// Pushes the ColorWrapper getter to Lua as a plain Delegate, like every other push here.
    /// </summary>
    private void Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper(IntPtr L, DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper> o)
    {
        ToLua.Push(L, (Delegate)o);
    }
}
