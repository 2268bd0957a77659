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
    private void Push_DG_Tweening_Core_DOSetter_long(IntPtr L, DOSetter<long> o)
    {
        // The cast to Delegate sends this through the same ToLua.Push overload as the other
        // delegate types in this class.
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a DOGetter&lt;ulong&gt; over a Lua function. self is read only when flag is true;
    /// with flag false it is ignored even if non-null. Every call makes a fresh wrapper and
    /// delegate. So two calls with the same func give delegates that are not equal, and removing
    /// one with -= will not match the other.
    /// </summary>
    public DOGetter<ulong> DG_Tweening_Core_DOGetter_ulong(LuaFunction func, LuaTable self, bool flag)
    {
        // With no function, a no-op getter is returned instead of null. Tween code can then call
        // it unconditionally, and it yields zero.
        if (func == null)
        {
            DOGetter<ulong> local1 = delegate {
                // The constant 0L converts to ulong implicitly only because it is a non-negative
                // constant. A negative literal here would not compile.
                return 0L;
            };
            return local1;
        }
        // Without flag the function is called plain, with no table as first argument.
        if (!flag)
        {
            DG_Tweening_Core_DOGetter_ulong_Event target = new DG_Tweening_Core_DOGetter_ulong_Event(func);
            DOGetter<ulong> local2 = new DOGetter<ulong>(target.Call);
            // Stores the delegate's MethodInfo on the wrapper it was built over. Each factory
            // below repeats this step right after creating the delegate, before handing it out.
            target.method = local2.Method;
            return local2;
        }
        // With flag, the wrapper carries self and calls through CallWithSelf. This keeps the table
        // for method-style Lua functions. self is passed on as given, including null.
        DG_Tweening_Core_DOGetter_ulong_Event event3 = new DG_Tweening_Core_DOGetter_ulong_Event(func, self);
        DOGetter<ulong> local4 = new DOGetter<ulong>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    /// <summary>
    /// Each Check method is a pure type test on the Lua stack. It does not pop or convert the
    /// value.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOGetter_ulong(IntPtr L, int pos)
    {
        // The check tests the Lua value at stack position pos against the exact closed type
        // DOGetter<ulong>. A DOGetter<long> check is a separate method and does not accept this
        // type.
        return TypeChecker.CheckDelegateType(typeof(DOGetter<ulong>), L, pos);
    }

    private void Push_DG_Tweening_Core_DOGetter_ulong(IntPtr L, DOGetter<ulong> o)
    {
        // The cast makes overload resolution treat o as a plain Delegate. This way every getter
        // and setter type shares one push path.
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a DOSetter&lt;ulong&gt;. It follows the same three branches as the getter: a no-op
    /// for null func, a plain call when flag is false, and a call with self when flag is true.
    /// </summary>
    public DOSetter<ulong> DG_Tweening_Core_DOSetter_ulong(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The no-op setter drops every value. A tween built on it still runs but changes
            // nothing visible.
            DOSetter<ulong> local1 = delegate(ulong param0) {
            };
            return local1;
        }
        if (!flag)
        {
            DG_Tweening_Core_DOSetter_ulong_Event target = new DG_Tweening_Core_DOSetter_ulong_Event(func);
            DOSetter<ulong> local2 = new DOSetter<ulong>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        DG_Tweening_Core_DOSetter_ulong_Event event3 = new DG_Tweening_Core_DOSetter_ulong_Event(func, self);
        DOSetter<ulong> local4 = new DOSetter<ulong>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    /// <summary>
    /// Checks the value at pos against DOSetter&lt;ulong&gt; exactly. A getter of the same element
    /// type does not satisfy it.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOSetter_ulong(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<ulong>), L, pos);
    }

    private void Push_DG_Tweening_Core_DOSetter_ulong(IntPtr L, DOSetter<ulong> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a DOGetter&lt;string&gt; over a Lua function. It uses the same flag and self rules as
    /// the ulong getter.
    /// </summary>
    public DOGetter<string> DG_Tweening_Core_DOGetter_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOGetter<string> local1 = delegate {
                // A missing getter yields null, not an empty string. Callers of this delegate must
                // accept null text.
                return null;
            };
            return local1;
        }
        if (!flag)
        {
            DG_Tweening_Core_DOGetter_string_Event target = new DG_Tweening_Core_DOGetter_string_Event(func);
            DOGetter<string> local2 = new DOGetter<string>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        DG_Tweening_Core_DOGetter_string_Event event3 = new DG_Tweening_Core_DOGetter_string_Event(func, self);
        DOGetter<string> local4 = new DOGetter<string>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    private bool Check_DG_Tweening_Core_DOGetter_string(IntPtr L, int pos)
    {
        // Checks against DOGetter<string>. It matches only this closed generic type.
        return TypeChecker.CheckDelegateType(typeof(DOGetter<string>), L, pos);
    }

    private void Push_DG_Tweening_Core_DOGetter_string(IntPtr L, DOGetter<string> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a DOSetter&lt;string&gt;. The null func gives a setter that ignores its argument.
    /// </summary>
    public DOSetter<string> DG_Tweening_Core_DOSetter_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOSetter<string> local1 = delegate(string param0) {
            };
            return local1;
        }
        if (!flag)
        {
            DG_Tweening_Core_DOSetter_string_Event target = new DG_Tweening_Core_DOSetter_string_Event(func);
            DOSetter<string> local2 = new DOSetter<string>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        DG_Tweening_Core_DOSetter_string_Event event3 = new DG_Tweening_Core_DOSetter_string_Event(func, self);
        DOSetter<string> local4 = new DOSetter<string>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    private bool Check_DG_Tweening_Core_DOSetter_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<string>), L, pos);
    }

    private void Push_DG_Tweening_Core_DOSetter_string(IntPtr L, DOSetter<string> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a DOGetter for Vector2Wrapper. The null-func branch returns default(Vector2Wrapper),
    /// so a tween with no getter starts from that default.
    /// </summary>
    public DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> local1 = delegate {
                // default(...) is returned, not a value read from any object.
                return default(DG.Tweening.Core.Surrogates.Vector2Wrapper);
            };
            return local1;
        }
        if (!flag)
        {
            DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event target = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event(func);
            DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> local2 = new DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event event3 = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event(func, self);
        DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> local4 = new DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    private bool Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper(IntPtr L, int pos)
    {
        // Checks against DOGetter<Vector2Wrapper> only.
        return TypeChecker.CheckDelegateType(typeof(DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>), L, pos);
    }

    private void Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper(IntPtr L, DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a DOSetter for Vector2Wrapper. The null func gives a setter that ignores every value.
    /// </summary>
    public DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> local1 = delegate(DG.Tweening.Core.Surrogates.Vector2Wrapper param0) {
            };
            return local1;
        }
        if (!flag)
        {
            DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event target = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event(func);
            DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> local2 = new DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event event3 = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event(func, self);
        DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> local4 = new DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    private bool Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>), L, pos);
    }

    private void Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper(IntPtr L, DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a DOGetter for Vector3Wrapper. The null-func branch returns default(Vector3Wrapper).
    /// </summary>
    public DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> local1 = delegate {
                return default(DG.Tweening.Core.Surrogates.Vector3Wrapper);
            };
            return local1;
        }
        if (!flag)
        {
            DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event target = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event(func);
            DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> local2 = new DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event event3 = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event(func, self);
        DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> local4 = new DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    private bool Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>), L, pos);
    }

    private void Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper(IntPtr L, DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a DOSetter for Vector3Wrapper. The null func gives a setter that ignores every value.
    /// </summary>
    public DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> local1 = delegate(DG.Tweening.Core.Surrogates.Vector3Wrapper param0) {
            };
            return local1;
        }
        if (!flag)
        {
            DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event target = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event(func);
            DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> local2 = new DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event event3 = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event(func, self);
        DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> local4 = new DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    private bool Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>), L, pos);
    }

    private void Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper(IntPtr L, DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a DOGetter for Vector4Wrapper. The null-func branch returns default(Vector4Wrapper).
    /// </summary>
    public DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> local1 = delegate {
                return default(DG.Tweening.Core.Surrogates.Vector4Wrapper);
            };
            return local1;
        }
        if (!flag)
        {
            DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event target = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event(func);
            DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> local2 = new DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event event3 = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event(func, self);
        DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> local4 = new DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    private bool Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper(IntPtr L, int pos)
    {
        // Checks against DOGetter<Vector4Wrapper> only.
        return TypeChecker.CheckDelegateType(typeof(DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>), L, pos);
    }

    private void Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper(IntPtr L, DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a DOSetter for Vector4Wrapper. The null func gives a setter that ignores every value.
    /// </summary>
    public DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> local1 = delegate(DG.Tweening.Core.Surrogates.Vector4Wrapper param0) {
            };
            return local1;
        }
        if (!flag)
        {
            DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event target = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event(func);
            DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> local2 = new DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event event3 = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event(func, self);
        DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> local4 = new DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    private bool Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>), L, pos);
    }

    private void Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper(IntPtr L, DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a DOGetter for QuaternionWrapper. The null-func branch returns
    /// default(QuaternionWrapper), with no rotation chosen here.
    /// </summary>
    public DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> local1 = delegate {
                return default(DG.Tweening.Core.Surrogates.QuaternionWrapper);
            };
            return local1;
        }
        if (!flag)
        {
            DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event target = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event(func);
            DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> local2 = new DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event event3 = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event(func, self);
        DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> local4 = new DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    private bool Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper(IntPtr L, int pos)
    {
        // Checks against DOGetter<QuaternionWrapper> only.
        return TypeChecker.CheckDelegateType(typeof(DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>), L, pos);
    }

    private void Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper(IntPtr L, DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a DOSetter for QuaternionWrapper. The null func gives a setter that ignores every
    /// value.
    /// </summary>
    public DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> local1 = delegate(DG.Tweening.Core.Surrogates.QuaternionWrapper param0) {
            };
            return local1;
        }
        if (!flag)
        {
            DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event target = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event(func);
            DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> local2 = new DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event event3 = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event(func, self);
        DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> local4 = new DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    private bool Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>), L, pos);
    }

    private void Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper(IntPtr L, DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> o)
    {
        ToLua.Push(L, (Delegate)o);
    }

    /// <summary>
    /// Builds a DOGetter for ColorWrapper. The null-func branch returns default(ColorWrapper).
    /// </summary>
    public DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper> DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper> local1 = delegate {
                return default(DG.Tweening.Core.Surrogates.ColorWrapper);
            };
            return local1;
        }
        if (!flag)
        {
            DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event target = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event(func);
            DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper> local2 = new DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper>(target.Call);
            target.method = local2.Method;
            return local2;
        }
        DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event event3 = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event(func, self);
        DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper> local4 = new DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper>(event3.CallWithSelf);
        event3.method = local4.Method;
        return local4;
    }

    private bool Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper(IntPtr L, int pos)
    {
        // Checks against DOGetter<ColorWrapper> only.
        return TypeChecker.CheckDelegateType(typeof(DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper>), L, pos);
    }

    private void Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper(IntPtr L, DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper> o)
    {
        ToLua.Push(L, (Delegate)o);
    }
}
