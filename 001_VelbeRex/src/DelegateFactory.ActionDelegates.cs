/*
 * Turns Lua script functions into typed .NET delegates so that C# code such as UI events, sorts,
 * filters and callbacks can call into Lua, and offers a type check and a stack push for each
 * delegate type. Every public factory method makes the same three-way choice. A null function gets
 * a do-nothing delegate that returns the type's default. Otherwise it builds a LuaDelegate-derived
 * wrapper and binds either its Call method or, when flag is set, its CallWithSelf method, which
 * passes the self table first. The wrapper then records the bound method. The Check_ and Push_
 * helpers pass a Lua state pointer and a stack position to TypeChecker and ToLua.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public partial class DelegateFactory
{
    /// <summary>
    /// Keys are exact delegate Type objects, so two delegate types with the same signature, such as
    /// Func&lt;IData,bool&gt; and Predicate&lt;IData&gt;, occupy different entries and each needs
    /// its own DelegateCreate value.
    /// </summary>
    public static Dictionary<Type, DelegateCreate> dict = new Dictionary<Type, DelegateCreate>();

    /// <summary>
    /// The factory methods in this class are instance methods, so this static instance gives static
    /// code one shared object to call them through.
    /// </summary>
    static DelegateFactory factory = new DelegateFactory();

    /// <summary>
    /// Wrapper for the no-argument UnityAction. It keeps the Lua function, and optionally a self
    /// table, and exposes the two instance methods that the factory binds as delegate targets.
    /// </summary>
    class UnityEngine_Events_UnityAction_Event : LuaDelegate
    {
        /// <summary>
        /// Constructor for the plain form, used when the factory is called with flag false; only
        /// Call is bound on objects built this way.
        /// </summary>
        public UnityEngine_Events_UnityAction_Event(LuaFunction func) : base(func)
        {
        }

        /// <summary>
        /// Constructor for the method-style form, used when flag is true; the stored self is what
        /// CallWithSelf pushes ahead of any arguments.
        /// </summary>
        public UnityEngine_Events_UnityAction_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call()
        {
            // There are no arguments to push, so this goes through the LuaFunction's own Call
            // rather than the explicit Begin/Push/PCall/End sequence that the other wrappers use.
            func.Call();
        }

        public void CallWithSelf()
        {
            // Opens a protected call; every Push must come after this and before PCall, or the
            // values would not be part of this call.
            func.BeginPCall();
            // Pushing self first makes the Lua function receive the table as its first parameter,
            // matching a Lua colon-style method.
            func.Push(self);
            // Runs the function with the values pushed since BeginPCall; the result is not read
            // because UnityAction returns void.
            func.PCall();
            // Closes the sequence opened by BeginPCall; the three calls must be paired in this
            // order on every invocation.
            func.EndPCall();
        }
    }
    /// <summary>
    /// Builds a no-argument UnityAction. A null function gives a handler that does nothing.
    /// </summary>
    public UnityEngine.Events.UnityAction UnityEngine_Events_UnityAction(LuaFunction func, LuaTable self, bool flag)
    {
        // A missing Lua function still yields a usable delegate, so callers can invoke the result
        // without checking it for null first.
        if (func == null)
        {
            // An empty anonymous method; invoking it has no effect and never reaches Lua.
            UnityEngine.Events.UnityAction fn = delegate ()
            {
            };

            return fn;
        }
        else if (!flag)
        {
            // With flag false, self is not kept and the Lua function is called with only the
            // delegate's own arguments.
            UnityEngine_Events_UnityAction_Event target = new UnityEngine_Events_UnityAction_Event(func);
            // Creating a delegate from the method group ties the delegate to this wrapper object,
            // so the wrapper and its Lua function stay alive as long as the delegate does.
            UnityEngine.Events.UnityAction d = target.Call;
            // Records on the wrapper which of its methods the delegate points to, Call here or
            // CallWithSelf in the other branch, taken from the delegate itself rather than written
            // out by hand.
            target.method = d.Method;
            return d;
        }
        else
        {
            // With flag true the wrapper also holds self, and the bound CallWithSelf passes it
            // ahead of the other arguments.
            UnityEngine_Events_UnityAction_Event target = new UnityEngine_Events_UnityAction_Event(func, self);
            UnityEngine.Events.UnityAction d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Asks TypeChecker whether the Lua value at stack index pos in state L is acceptable as a
    /// UnityAction; the exact typeof is what makes the check specific to this delegate type.
    /// </summary>
    private bool Check_UnityEngine_Events_UnityAction(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction), L, pos);
    }
    /// <summary>
    /// Places the delegate on the Lua stack of state L through ToLua.Push, so script code can hold
    /// or call it.
    /// </summary>
    private void Push_UnityEngine_Events_UnityAction(IntPtr L, UnityEngine.Events.UnityAction o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Same three-way choice for the listener delegate, whose one argument is an IEvent; with a
    /// null function the event is accepted and ignored.
    /// </summary>
    public TordeZo.EventListener.Delegate TordeZo_EventListener_Delegate(LuaFunction func, LuaTable self, bool flag)
    {
        // Null function: the returned handler takes the IEvent parameter so its signature matches,
        // but it does nothing with it.
        if (func == null)
        {
            TordeZo.EventListener.Delegate fn = delegate (TordeZo.IEvent param0)
            {
            };

            return fn;
        }
        else if (!flag)
        {
            // Flag false: the wrapper's Call is bound and only the event reaches Lua.
            TordeZo_EventListener_Delegate_Event target = new TordeZo_EventListener_Delegate_Event(func);
            TordeZo.EventListener.Delegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // Flag true: CallWithSelf is bound, so the stored table goes to Lua along with the
            // event.
            TordeZo_EventListener_Delegate_Event target = new TordeZo_EventListener_Delegate_Event(func, self);
            TordeZo.EventListener.Delegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Wrapper for UnityAction&lt;IData&gt;. Unlike the no-argument wrapper, both of its call paths
    /// use the explicit protected-call sequence because an argument has to be pushed.
    /// </summary>
    class UnityEngine_Events_UnityAction_TordeZo_IData_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_TordeZo_IData_Event(LuaFunction func) : base(func)
        {
        }

        public UnityEngine_Events_UnityAction_TordeZo_IData_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        /// <summary>
        /// The IData value is pushed as the only argument; with a null item, whatever PushObject
        /// does with null is what the Lua function receives.
        /// </summary>
        public void Call(TordeZo.IData param0)
        {
            func.BeginPCall();
            // PushObject is used for the interface-typed item, while the self table in
            // CallWithSelf goes through Push.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Same as Call, with one extra value ahead of the item; for an item x the Lua function
        /// sees (self, x).
        /// </summary>
        public void CallWithSelf(TordeZo.IData param0)
        {
            func.BeginPCall();
            // The order matters: self goes before param0, or the Lua method would see the item in
            // its self slot.
            func.Push(self);
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Type check for the listener delegate, keyed on its exact type.
    /// </summary>
    private bool Check_TordeZo_EventListener_Delegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(TordeZo.EventListener.Delegate), L, pos);
    }
    /// <summary>
    /// Pushes a listener delegate into Lua state L.
    /// </summary>
    private void Push_TordeZo_EventListener_Delegate(IntPtr L, TordeZo.EventListener.Delegate o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// UnityAction over one IData item. A null function gives a handler that ignores the item.
    /// </summary>
    public UnityEngine.Events.UnityAction<TordeZo.IData> UnityEngine_Events_UnityAction_TordeZo_IData(LuaFunction func, LuaTable self, bool flag)
    {
        // For a null function, the no-op delegate still has the single IData parameter that
        // UnityAction<IData> requires.
        if (func == null)
        {
            UnityEngine.Events.UnityAction<TordeZo.IData> fn = delegate (TordeZo.IData param0)
            {
            };

            return fn;
        }
        else if (!flag)
        {
            UnityEngine_Events_UnityAction_TordeZo_IData_Event target = new UnityEngine_Events_UnityAction_TordeZo_IData_Event(func);
            // Binds Call, so Lua receives just the IData item.
            UnityEngine.Events.UnityAction<TordeZo.IData> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_Events_UnityAction_TordeZo_IData_Event target = new UnityEngine_Events_UnityAction_TordeZo_IData_Event(func, self);
            // Binds CallWithSelf, so Lua receives the stored table followed by the item.
            UnityEngine.Events.UnityAction<TordeZo.IData> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Checks the stack value at pos against UnityAction&lt;IData&gt; specifically, not the
    /// System.Action&lt;IData&gt; type that has its own check lower down.
    /// </summary>
    private bool Check_UnityEngine_Events_UnityAction_TordeZo_IData(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<TordeZo.IData>), L, pos);
    }
    /// <summary>
    /// Pushes a UnityAction&lt;IData&gt; into state L.
    /// </summary>
    private void Push_UnityEngine_Events_UnityAction_TordeZo_IData(IntPtr L, UnityEngine.Events.UnityAction<TordeZo.IData> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Func over an int that returns an int. A null function answers 0 for every input.
    /// </summary>
    public System.Func<int, int> System_Func_int_int(LuaFunction func, LuaTable self, bool flag)
    {
        // The fallback ignores its input: calling the result with 5 or with -3 gives 0 in both
        // cases.
        if (func == null)
        {
            System.Func<int, int> fn = delegate (int param0)
            {
                return 0;
            };

            return fn;
        }
        else if (!flag)
        {
            // The wrapper's Call is bound; the Lua function is what produces the int result.
            System_Func_int_int_Event target = new System_Func_int_int_Event(func);
            System.Func<int, int> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // Self-carrying variant; the stored table goes to Lua ahead of the int argument.
            System_Func_int_int_Event target = new System_Func_int_int_Event(func, self);
            System.Func<int, int> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Checks the value at pos against Func&lt;int,int&gt;.
    /// </summary>
    private bool Check_System_Func_int_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Func<int, int>), L, pos);
    }
    private void Push_System_Func_int_int(IntPtr L, System.Func<int, int> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Predicate over ints; built the same way as the other factories, with false as the fallback
    /// answer.
    /// </summary>
    public System.Predicate<int> System_Predicate_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Predicate<int> fn = delegate (int param0)
            {
                // With no script function, no int passes this filter.
                return false;
            };

            return fn;
        }
        else if (!flag)
        {
            // Plain binding, where Lua receives only the int being tested.
            System_Predicate_int_Event target = new System_Predicate_int_Event(func);
            System.Predicate<int> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // Method-style binding, where the stored table goes to Lua ahead of the int being
            // tested.
            System_Predicate_int_Event target = new System_Predicate_int_Event(func, self);
            System.Predicate<int> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Checks the value at pos against Predicate&lt;int&gt;, which is a separate type from
    /// Func&lt;int,bool&gt;.
    /// </summary>
    private bool Check_System_Predicate_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Predicate<int>), L, pos);
    }
    private void Push_System_Predicate_int(IntPtr L, System.Predicate<int> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Action over an int; a null function gives a delegate that accepts the int and drops it.
    /// </summary>
    public System.Action<int> System_Action_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<int> fn = delegate (int param0)
            {
            };

            return fn;
        }
        else if (!flag)
        {
            // Binds Call, so the int is the only value that reaches Lua.
            System_Action_int_Event target = new System_Action_int_Event(func);
            System.Action<int> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // Binds CallWithSelf, so the stored table goes to Lua with the int.
            System_Action_int_Event target = new System_Action_int_Event(func, self);
            System.Action<int> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Checks the value at pos against System.Action&lt;int&gt;, which is a separate type from
    /// UnityAction&lt;int&gt;.
    /// </summary>
    private bool Check_System_Action_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<int>), L, pos);
    }
    private void Push_System_Action_int(IntPtr L, System.Action<int> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Comparison over two ints; the order Lua receives is param0 then param1, the same order the
    /// caller passes them in.
    /// </summary>
    public System.Comparison<int> System_Comparison_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Comparison<int> fn = delegate (int param0, int param1)
            {
                // Every pair of ints compares equal, so a sort driven by this imposes no order of its
                // own.
                return 0;
            };

            return fn;
        }
        else if (!flag)
        {
            // Binds the plain form, so only the two ints reach Lua.
            System_Comparison_int_Event target = new System_Comparison_int_Event(func);
            System.Comparison<int> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // Binds the self form, so the stored table goes to Lua together with the two ints.
            System_Comparison_int_Event target = new System_Comparison_int_Event(func, self);
            System.Comparison<int> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    private bool Check_System_Comparison_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Comparison<int>), L, pos);
    }
    private void Push_System_Comparison_int(IntPtr L, System.Comparison<int> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Func over an IData item that answers a bool. It is a separate key from
    /// Predicate&lt;IData&gt; even though the shape is the same.
    /// </summary>
    public System.Func<TordeZo.IData, bool> System_Func_TordeZo_IData_bool(LuaFunction func, LuaTable self, bool flag)
    {
        // The null fallback answers false for every item, including a null IData.
        if (func == null)
        {
            System.Func<TordeZo.IData, bool> fn = delegate (TordeZo.IData param0)
            {
                // With no script function, no IData item is accepted.
                return false;
            };

            return fn;
        }
        else if (!flag)
        {
            // Binds Call, so Lua decides the bool from the item alone.
            System_Func_TordeZo_IData_bool_Event target = new System_Func_TordeZo_IData_bool_Event(func);
            System.Func<TordeZo.IData, bool> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // Binds CallWithSelf, so Lua receives the stored table as well as the item.
            System_Func_TordeZo_IData_bool_Event target = new System_Func_TordeZo_IData_bool_Event(func, self);
            System.Func<TordeZo.IData, bool> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Checks the value at pos against Func&lt;IData,bool&gt;, not Predicate&lt;IData&gt;.
    /// </summary>
    private bool Check_System_Func_TordeZo_IData_bool(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Func<TordeZo.IData, bool>), L, pos);
    }
    private void Push_System_Func_TordeZo_IData_bool(IntPtr L, System.Func<TordeZo.IData, bool> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Action over the concrete Data type; it is a separate delegate type from Action&lt;IData&gt;
    /// and has its own factory, check and push.
    /// </summary>
    public System.Action<TordeZo.Data> System_Action_TordeZo_Data(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<TordeZo.Data> fn = delegate (TordeZo.Data param0)
            {
            };

            return fn;
        }
        else if (!flag)
        {
            // Plain binding, where Lua receives only the Data value.
            System_Action_TordeZo_Data_Event target = new System_Action_TordeZo_Data_Event(func);
            System.Action<TordeZo.Data> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // Method-style binding, where the stored table goes to Lua ahead of the Data value.
            System_Action_TordeZo_Data_Event target = new System_Action_TordeZo_Data_Event(func, self);
            System.Action<TordeZo.Data> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    private bool Check_System_Action_TordeZo_Data(IntPtr L, int pos)
    {
        // Because typeof names Data exactly, this check and the one for Action<IData> are tested
        // separately.
        return TypeChecker.CheckDelegateType(typeof(System.Action<TordeZo.Data>), L, pos);
    }
    private void Push_System_Action_TordeZo_Data(IntPtr L, System.Action<TordeZo.Data> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Action over an AudioClip; with a null function the clip is accepted and not used.
    /// </summary>
    public System.Action<UnityEngine.AudioClip> System_Action_UnityEngine_AudioClip(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<UnityEngine.AudioClip> fn = delegate (UnityEngine.AudioClip param0)
            {
            };

            return fn;
        }
        else if (!flag)
        {
            // Plain binding, where the clip is the only argument that reaches Lua.
            System_Action_UnityEngine_AudioClip_Event target = new System_Action_UnityEngine_AudioClip_Event(func);
            System.Action<UnityEngine.AudioClip> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // Method-style binding, where the stored table goes to Lua ahead of the clip.
            System_Action_UnityEngine_AudioClip_Event target = new System_Action_UnityEngine_AudioClip_Event(func, self);
            System.Action<UnityEngine.AudioClip> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    private bool Check_System_Action_UnityEngine_AudioClip(IntPtr L, int pos)
    {
        // Checks the value at pos against Action<AudioClip>.
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.AudioClip>), L, pos);
    }
    private void Push_System_Action_UnityEngine_AudioClip(IntPtr L, System.Action<UnityEngine.AudioClip> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// UnityAction&lt;int&gt; has its own factory even though Action&lt;int&gt; has the same
    /// parameter list, because the two are different delegate types and are not interchangeable.
    /// </summary>
    public UnityEngine.Events.UnityAction<int> UnityEngine_Events_UnityAction_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.Events.UnityAction<int> fn = delegate (int param0)
            {
            };

            return fn;
        }
        else if (!flag)
        {
            // Binds Call, so only the int reaches Lua.
            UnityEngine_Events_UnityAction_int_Event target = new UnityEngine_Events_UnityAction_int_Event(func);
            UnityEngine.Events.UnityAction<int> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // Binds CallWithSelf, so the stored table reaches Lua with the int.
            UnityEngine_Events_UnityAction_int_Event target = new UnityEngine_Events_UnityAction_int_Event(func, self);
            UnityEngine.Events.UnityAction<int> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    private bool Check_UnityEngine_Events_UnityAction_int(IntPtr L, int pos)
    {
        // Checks the value at pos against UnityAction<int>.
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<int>), L, pos);
    }
    private void Push_UnityEngine_Events_UnityAction_int(IntPtr L, UnityEngine.Events.UnityAction<int> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Action over two doubles; the null fallback takes both values and does nothing.
    /// </summary>
    public System.Action<double, double> System_Action_double_double(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<double, double> fn = delegate (double param0, double param1)
            {
            };

            return fn;
        }
        else if (!flag)
        {
            // Plain binding, where Lua receives the two doubles in the order given.
            System_Action_double_double_Event target = new System_Action_double_double_Event(func);
            System.Action<double, double> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // Method-style binding, where the stored table comes ahead of the two doubles.
            System_Action_double_double_Event target = new System_Action_double_double_Event(func, self);
            System.Action<double, double> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    private bool Check_System_Action_double_double(IntPtr L, int pos)
    {
        // Checks the value at pos against Action<double,double>.
        return TypeChecker.CheckDelegateType(typeof(System.Action<double, double>), L, pos);
    }
    private void Push_System_Action_double_double(IntPtr L, System.Action<double, double> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Predicate over strings, built by the same three-way choice.
    /// </summary>
    public System.Predicate<string> System_Predicate_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Predicate<string> fn = delegate (string param0)
            {
                // Every string, including null or empty, is rejected when there is no script
                // function.
                return false;
            };

            return fn;
        }
        else if (!flag)
        {
            // Plain binding, where Lua receives only the string being tested.
            System_Predicate_string_Event target = new System_Predicate_string_Event(func);
            System.Predicate<string> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // Method-style binding, where the stored table goes to Lua ahead of the string being
            // tested.
            System_Predicate_string_Event target = new System_Predicate_string_Event(func, self);
            System.Predicate<string> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    private bool Check_System_Predicate_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Predicate<string>), L, pos);
    }
    private void Push_System_Predicate_string(IntPtr L, System.Predicate<string> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Action over a string; with a null function the string is dropped.
    /// </summary>
    public System.Action<string> System_Action_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<string> fn = delegate (string param0)
            {
            };

            return fn;
        }
        else if (!flag)
        {
            // Plain binding, where the string is the only value that reaches Lua.
            System_Action_string_Event target = new System_Action_string_Event(func);
            System.Action<string> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // Method-style binding, where the stored table goes to Lua ahead of the string.
            System_Action_string_Event target = new System_Action_string_Event(func, self);
            System.Action<string> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    private bool Check_System_Action_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<string>), L, pos);
    }
    private void Push_System_Action_string(IntPtr L, System.Action<string> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Comparison over strings; with a Lua function, the sign of its result decides the order of
    /// the two strings.
    /// </summary>
    public System.Comparison<string> System_Comparison_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Comparison<string> fn = delegate (string param0, string param1)
            {
                // Zero for every pair means "equal"; if this is passed to List<T>.Sort, whose sort
                // is not stable, equal elements may still end up in any relative order.
                return 0;
            };

            return fn;
        }
        else if (!flag)
        {
            // Binds the plain form, so only the two strings reach Lua.
            System_Comparison_string_Event target = new System_Comparison_string_Event(func);
            System.Comparison<string> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // Binds the self form, so the stored table reaches Lua together with the two strings.
            System_Comparison_string_Event target = new System_Comparison_string_Event(func, self);
            System.Comparison<string> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    private bool Check_System_Comparison_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Comparison<string>), L, pos);
    }
    private void Push_System_Comparison_string(IntPtr L, System.Comparison<string> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Predicate over IData, which is kept apart from Func&lt;IData,bool&gt; even though both take
    /// an item and return a bool.
    /// </summary>
    public System.Predicate<TordeZo.IData> System_Predicate_TordeZo_IData(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Predicate<TordeZo.IData> fn = delegate (TordeZo.IData param0)
            {
                // No item passes when there is no Lua function.
                return false;
            };

            return fn;
        }
        else if (!flag)
        {
            // Plain binding, where Lua receives only the item being tested.
            System_Predicate_TordeZo_IData_Event target = new System_Predicate_TordeZo_IData_Event(func);
            System.Predicate<TordeZo.IData> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // Method-style binding, where the stored table goes to Lua ahead of the item.
            System_Predicate_TordeZo_IData_Event target = new System_Predicate_TordeZo_IData_Event(func, self);
            System.Predicate<TordeZo.IData> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    private bool Check_System_Predicate_TordeZo_IData(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Predicate<TordeZo.IData>), L, pos);
    }
    private void Push_System_Predicate_TordeZo_IData(IntPtr L, System.Predicate<TordeZo.IData> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Action over IData; with a null function the item is ignored.
    /// </summary>
    public System.Action<TordeZo.IData> System_Action_TordeZo_IData(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<TordeZo.IData> fn = delegate (TordeZo.IData param0)
            {
            };

            return fn;
        }
        else if (!flag)
        {
            // Plain binding, where the item is the only value that reaches Lua.
            System_Action_TordeZo_IData_Event target = new System_Action_TordeZo_IData_Event(func);
            System.Action<TordeZo.IData> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // Method-style binding, where the stored table goes to Lua ahead of the item.
            System_Action_TordeZo_IData_Event target = new System_Action_TordeZo_IData_Event(func, self);
            System.Action<TordeZo.IData> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    private bool Check_System_Action_TordeZo_IData(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<TordeZo.IData>), L, pos);
    }
    private void Push_System_Action_TordeZo_IData(IntPtr L, System.Action<TordeZo.IData> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Comparison over IData items, built by the same three-way choice.
    /// </summary>
    public System.Comparison<TordeZo.IData> System_Comparison_TordeZo_IData(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Comparison<TordeZo.IData> fn = delegate (TordeZo.IData param0, TordeZo.IData param1)
            {
                // Every pair of items is reported as equal when there is no Lua function.
                return 0;
            };

            return fn;
        }
        else if (!flag)
        {
            // Plain binding, where Lua receives the two items being compared.
            System_Comparison_TordeZo_IData_Event target = new System_Comparison_TordeZo_IData_Event(func);
            System.Comparison<TordeZo.IData> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // Method-style binding, where the stored table goes to Lua ahead of the two items
            // being compared.
            System_Comparison_TordeZo_IData_Event target = new System_Comparison_TordeZo_IData_Event(func, self);
            System.Comparison<TordeZo.IData> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    private bool Check_System_Comparison_TordeZo_IData(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Comparison<TordeZo.IData>), L, pos);
    }
    private void Push_System_Comparison_TordeZo_IData(IntPtr L, System.Comparison<TordeZo.IData> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Predicate over GameObjects; Lua decides whether each object passes.
    /// </summary>
    public System.Predicate<UnityEngine.GameObject> System_Predicate_UnityEngine_GameObject(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Predicate<UnityEngine.GameObject> fn = delegate (UnityEngine.GameObject param0)
            {
                // The fallback rejects every GameObject, including null.
                return false;
            };

            return fn;
        }
        else if (!flag)
        {
            // Plain binding, where Lua receives only the object being tested.
            System_Predicate_UnityEngine_GameObject_Event target = new System_Predicate_UnityEngine_GameObject_Event(func);
            System.Predicate<UnityEngine.GameObject> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // Method-style binding, where the stored table goes to Lua ahead of the object being
            // tested.
            System_Predicate_UnityEngine_GameObject_Event target = new System_Predicate_UnityEngine_GameObject_Event(func, self);
            System.Predicate<UnityEngine.GameObject> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    private bool Check_System_Predicate_UnityEngine_GameObject(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Predicate<UnityEngine.GameObject>), L, pos);
    }
    private void Push_System_Predicate_UnityEngine_GameObject(IntPtr L, System.Predicate<UnityEngine.GameObject> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Action over a GameObject; with a null function the object is ignored.
    /// </summary>
    public System.Action<UnityEngine.GameObject> System_Action_UnityEngine_GameObject(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<UnityEngine.GameObject> fn = delegate (UnityEngine.GameObject param0)
            {
            };

            return fn;
        }
        else if (!flag)
        {
            // Plain binding, where the object is the only value that reaches Lua.
            System_Action_UnityEngine_GameObject_Event target = new System_Action_UnityEngine_GameObject_Event(func);
            System.Action<UnityEngine.GameObject> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // Method-style binding, where the stored table goes to Lua ahead of the object.
            System_Action_UnityEngine_GameObject_Event target = new System_Action_UnityEngine_GameObject_Event(func, self);
            System.Action<UnityEngine.GameObject> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    private bool Check_System_Action_UnityEngine_GameObject(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.GameObject>), L, pos);
    }
    private void Push_System_Action_UnityEngine_GameObject(IntPtr L, System.Action<UnityEngine.GameObject> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Comparison over GameObjects, with the same shape as the other Comparison factories.
    /// </summary>
    public System.Comparison<UnityEngine.GameObject> System_Comparison_UnityEngine_GameObject(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Comparison<UnityEngine.GameObject> fn = delegate (UnityEngine.GameObject param0, UnityEngine.GameObject param1)
            {
                // Every pair of GameObjects is reported as equal when there is no Lua function.
                return 0;
            };

            return fn;
        }
        else if (!flag)
        {
            // Plain binding, where only the two objects being compared reach Lua.
            System_Comparison_UnityEngine_GameObject_Event target = new System_Comparison_UnityEngine_GameObject_Event(func);
            System.Comparison<UnityEngine.GameObject> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // Method-style binding, where the stored table reaches Lua together with the two
            // objects being compared.
            System_Comparison_UnityEngine_GameObject_Event target = new System_Comparison_UnityEngine_GameObject_Event(func, self);
            System.Comparison<UnityEngine.GameObject> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    private bool Check_System_Comparison_UnityEngine_GameObject(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Comparison<UnityEngine.GameObject>), L, pos);
    }
    private void Push_System_Comparison_UnityEngine_GameObject(IntPtr L, System.Comparison<UnityEngine.GameObject> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Three-argument Action; the parameter order is GameObject, then IData, then int, and both the
    /// fallback and the wrapper have to keep that order.
    /// </summary>
    public System.Action<UnityEngine.GameObject, TordeZo.IData, int> System_Action_UnityEngine_GameObject_TordeZo_IData_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The fallback declares all three parameters so its signature matches, but it uses
            // none of them.
            System.Action<UnityEngine.GameObject, TordeZo.IData, int> fn = delegate (UnityEngine.GameObject param0, TordeZo.IData param1, int param2)
            {
            };

            return fn;
        }
        else if (!flag)
        {
            // Plain binding, where Lua receives the three arguments in the order the caller passes
            // them.
            System_Action_UnityEngine_GameObject_TordeZo_IData_int_Event target = new System_Action_UnityEngine_GameObject_TordeZo_IData_int_Event(func);
            System.Action<UnityEngine.GameObject, TordeZo.IData, int> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // Method-style binding, where the stored table goes to Lua ahead of the three
            // arguments.
            System_Action_UnityEngine_GameObject_TordeZo_IData_int_Event target = new System_Action_UnityEngine_GameObject_TordeZo_IData_int_Event(func, self);
            System.Action<UnityEngine.GameObject, TordeZo.IData, int> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    private bool Check_System_Action_UnityEngine_GameObject_TordeZo_IData_int(IntPtr L, int pos)
    {
        // Checks the value at pos against the exact three-parameter Action type.
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.GameObject, TordeZo.IData, int>), L, pos);
    }
    private void Push_System_Action_UnityEngine_GameObject_TordeZo_IData_int(IntPtr L, System.Action<UnityEngine.GameObject, TordeZo.IData, int> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Two-argument Action over a GameObject and an int, in that order.
    /// </summary>
    public System.Action<UnityEngine.GameObject, int> System_Action_UnityEngine_GameObject_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<UnityEngine.GameObject, int> fn = delegate (UnityEngine.GameObject param0, int param1)
            {
            };

            return fn;
        }
        else if (!flag)
        {
            // Plain binding, where Lua receives the object and the int.
            System_Action_UnityEngine_GameObject_int_Event target = new System_Action_UnityEngine_GameObject_int_Event(func);
            System.Action<UnityEngine.GameObject, int> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // Method-style binding, where the stored table goes to Lua ahead of the object and the
            // int.
            System_Action_UnityEngine_GameObject_int_Event target = new System_Action_UnityEngine_GameObject_int_Event(func, self);
            System.Action<UnityEngine.GameObject, int> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    private bool Check_System_Action_UnityEngine_GameObject_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.GameObject, int>), L, pos);
    }
    private void Push_System_Action_UnityEngine_GameObject_int(IntPtr L, System.Action<UnityEngine.GameObject, int> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Func that turns a ProgressInfo into a string, with Lua producing the text.
    /// </summary>
    public System.Func<TordeZo.ProgressInfo, string> System_Func_TordeZo_ProgressInfo_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Func<TordeZo.ProgressInfo, string> fn = delegate (TordeZo.ProgressInfo param0)
            {
                // The fallback returns null, not an empty string, so a caller that uses the result
                // must handle null.
                return null;
            };

            return fn;
        }
        else if (!flag)
        {
            // Plain binding, where only the ProgressInfo reaches Lua and Lua's result becomes the
            // returned string.
            System_Func_TordeZo_ProgressInfo_string_Event target = new System_Func_TordeZo_ProgressInfo_string_Event(func);
            System.Func<TordeZo.ProgressInfo, string> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // Method-style binding, where the stored table goes to Lua ahead of the ProgressInfo.
            System_Func_TordeZo_ProgressInfo_string_Event target = new System_Func_TordeZo_ProgressInfo_string_Event(func, self);
            System.Func<TordeZo.ProgressInfo, string> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    private bool Check_System_Func_TordeZo_ProgressInfo_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Func<TordeZo.ProgressInfo, string>), L, pos);
    }
    private void Push_System_Func_TordeZo_ProgressInfo_string(IntPtr L, System.Func<TordeZo.ProgressInfo, string> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// UnityAction over BaseEventData, the argument type of EventSystems callbacks; with a null
    /// function the event data is ignored.
    /// </summary>
    public UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> fn = delegate (UnityEngine.EventSystems.BaseEventData param0)
            {
            };

            return fn;
        }
        else if (!flag)
        {
            // Plain binding, where the event data is the only value that reaches Lua.
            UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_Event target = new UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_Event(func);
            UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // Method-style binding, where the stored table goes to Lua ahead of the event data.
            UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_Event target = new UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_Event(func, self);
            UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    private bool Check_UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>), L, pos);
    }
    private void Push_UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData(IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// UnityAction over a bool; with a null function the value is ignored.
    /// </summary>
    public UnityEngine.Events.UnityAction<bool> UnityEngine_Events_UnityAction_bool(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.Events.UnityAction<bool> fn = delegate (bool param0)
            {
            };

            return fn;
        }
        else if (!flag)
        {
            // Plain binding, where only the bool reaches Lua.
            UnityEngine_Events_UnityAction_bool_Event target = new UnityEngine_Events_UnityAction_bool_Event(func);
            UnityEngine.Events.UnityAction<bool> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // Method-style binding, where the stored table goes to Lua ahead of the bool.
            UnityEngine_Events_UnityAction_bool_Event target = new UnityEngine_Events_UnityAction_bool_Event(func, self);
            UnityEngine.Events.UnityAction<bool> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    private bool Check_UnityEngine_Events_UnityAction_bool(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<bool>), L, pos);
    }
    private void Push_UnityEngine_Events_UnityAction_bool(IntPtr L, UnityEngine.Events.UnityAction<bool> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Builds a System.Action. Its wrapper, System_Action_Event, is split over this file and
    /// DelegateFactory.DelegateEvents.cs.
    /// </summary>
    public System.Action System_Action(LuaFunction func, LuaTable self, bool flag)
    {
        // A null function gives an empty parameterless Action.
        if (func == null)
        {
            System.Action fn = delegate ()
            {
            };

            return fn;
        }
        else if (!flag)
        {
            // Uses the single-argument constructor, so the wrapper holds no self, and binds Call.
            System_Action_Event target = new System_Action_Event(func);
            System.Action d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // Uses the two-argument constructor and binds CallWithSelf, which brings the stored
            // table into the call.
            System_Action_Event target = new System_Action_Event(func, self);
            System.Action d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    private bool Check_System_Action(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action), L, pos);
    }
    private void Push_System_Action(IntPtr L, System.Action o)
    {
        ToLua.Push(L, o);
    }
    partial class System_Action_Event : LuaDelegate
    {
        /// <summary>
        /// The func-only constructor, which the flag-false branch of System_Action calls.
        /// </summary>
        public System_Action_Event(LuaFunction func) : base(func)
        {
        }
    }
}
