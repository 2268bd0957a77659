public partial class DelegateFactory {
    
    // System.Action[System.Action]
    private partial class System_Action_Event : LuaInterface.LuaDelegate {
        /// <summary>
        /// This constructor binds a Lua function together with a table; the LuaDelegate base keeps
        /// the table as self, and CallWithSelf passes it to the function as the first argument.
        /// </summary>
        public System_Action_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// With no arguments to push and no result to read, the whole invocation goes through
        /// func.Call() instead of the BeginPCall, PCall, EndPCall sequence that the other methods
        /// spell out.
        /// </summary>
        public void Call() {
            func.Call();
        }
        /// <summary>
        /// The one-step func.Call() form cannot be used here because self has to be pushed as an
        /// argument. The call is therefore opened, given the table, run and closed by hand. The Lua
        /// side sees a method call, with the table in the first parameter slot as with Lua's colon
        /// syntax.
        /// </summary>
        public void CallWithSelf() {
            func.BeginPCall ();
            func.Push (self);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // System.Func`2[TordeZo.IData,System.Boolean][System.Func<TordeZo.IData, bool>]
    private class System_Func_TordeZo_IData_bool_Event : LuaInterface.LuaDelegate {
        /// <summary>
        /// The one-argument constructor binds the Lua function alone and is meant for Call. The
        /// two-argument constructor also stores a table for CallWithSelf. Every event class after
        /// the first declares this same pair of constructors.
        /// </summary>
        public System_Func_TordeZo_IData_bool_Event(LuaInterface.LuaFunction func) : base (func) {}
        public System_Func_TordeZo_IData_bool_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// Every explicit call here follows the same shape. BeginPCall opens the call and arguments
        /// are pushed left to right. PCall runs the function. Any return value is read with a Check
        /// method, and EndPCall closes the call. The result has to be read between PCall and
        /// EndPCall, while the call is still open; reading it after EndPCall would come too late.
        /// </summary>
        public bool Call(TordeZo.IData param0) {
            func.BeginPCall ();
            // IData is an interface rather than a number, bool or string, so it is pushed with
            // PushObject; primitive and string arguments in this file use the Push overloads
            // instead.
            func.PushObject (param0);
            func.PCall ();
            // CheckBoolean turns the Lua function's return value into the bool that the
            // Func<IData, bool> hands back to its C# caller.
            bool __r = func.CheckBoolean ();
            func.EndPCall ();
            return __r;
        }
        /// <summary>
        /// Same as Call, except self is pushed ahead of param0, so the Lua function receives (self,
        /// param0) and its first declared parameter is the table.
        /// </summary>
        public bool CallWithSelf(TordeZo.IData param0) {
            func.BeginPCall ();
            func.Push (self);
            func.PushObject (param0);
            // PCall comes only after every push; anything pushed after it would not reach the
            // function.
            func.PCall ();
            bool __r = func.CheckBoolean ();
            func.EndPCall ();
            return __r;
        }
    }
    // DG.Tweening.TweenCallback[DG.Tweening.TweenCallback]
    private class DG_Tweening_TweenCallback_Event : LuaInterface.LuaDelegate {
        /// <summary>
        /// Binds the Lua function for a tween callback; the optional table is stored for
        /// CallWithSelf.
        /// </summary>
        public DG_Tweening_TweenCallback_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_TweenCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// A TweenCallback takes nothing and returns nothing, so, as in System_Action_Event, the
        /// single func.Call() covers the whole invocation.
        /// </summary>
        public void Call() {
            func.Call();
        }
        /// <summary>
        /// With a bound table, the tween callback runs as a method of that table and receives self
        /// as its sole argument.
        /// </summary>
        public void CallWithSelf() {
            func.BeginPCall ();
            func.Push (self);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // System.Predicate`1[System.Int32][System.Predicate<int>]
    private class System_Predicate_int_Event : LuaInterface.LuaDelegate {
        public System_Predicate_int_Event(LuaInterface.LuaFunction func) : base (func) {}
        public System_Predicate_int_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// For a Predicate&lt;int&gt;, the int is pushed as a number and the Lua result becomes the
        /// match decision. For example, a Lua function returning n % 2 == 0 makes Call(4) return
        /// true and Call(3) return false.
        /// </summary>
        public bool Call(int param0) {
            func.BeginPCall ();
            func.Push (param0);
            func.PCall ();
            bool __r = func.CheckBoolean ();
            func.EndPCall ();
            return __r;
        }
        /// <summary>
        /// The same predicate with self in front. The Lua function sees (self, n), so n % 2 == 0
        /// would be written against its second parameter.
        /// </summary>
        public bool CallWithSelf(int param0) {
            func.BeginPCall ();
            func.Push (self);
            func.Push (param0);
            func.PCall ();
            bool __r = func.CheckBoolean ();
            func.EndPCall ();
            return __r;
        }
    }
    // System.Action`1[System.Int32][System.Action<int>]
    private class System_Action_int_Event : LuaInterface.LuaDelegate {
        public System_Action_int_Event(LuaInterface.LuaFunction func) : base (func) {}
        public System_Action_int_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// Action&lt;int&gt; has an argument but no result, so it uses the explicit sequence with
        /// nothing read between PCall and EndPCall.
        /// </summary>
        public void Call(int param0) {
            func.BeginPCall ();
            func.Push (param0);
            func.PCall ();
            func.EndPCall ();
        }
        /// <summary>
        /// Pushes self, then the int, so the Lua method gets (self, value).
        /// </summary>
        public void CallWithSelf(int param0) {
            func.BeginPCall ();
            func.Push (self);
            func.Push (param0);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // System.Comparison`1[System.Int32][System.Comparison<int>]
    private class System_Comparison_int_Event : LuaInterface.LuaDelegate {
        public System_Comparison_int_Event(LuaInterface.LuaFunction func) : base (func) {}
        public System_Comparison_int_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// A Comparison&lt;int&gt; follows the usual sign rule: negative when param0 sorts first,
        /// zero when the two are equal, positive when param1 sorts first. param0 is pushed before
        /// param1, so the Lua function sees them in the same order as the C# caller.
        /// </summary>
        public int Call(int param0, int param1) {
            func.BeginPCall ();
            func.Push (param0);
            func.Push (param1);
            func.PCall ();
            // CheckNumber yields a double, and the (int) cast drops any fraction toward zero. A
            // Lua result of -0.5 becomes 0, which declares the pair equal, while -1.5 becomes -1
            // and still puts param0 first.
            int __r = (int)func.CheckNumber ();
            func.EndPCall ();
            return __r;
        }
        /// <summary>
        /// Lua sees (self, a, b): the table first, then the two values in the order the comparer
        /// received them.
        /// </summary>
        public int CallWithSelf(int param0, int param1) {
            func.BeginPCall ();
            func.Push (self);
            func.Push (param0);
            func.Push (param1);
            func.PCall ();
            int __r = (int)func.CheckNumber ();
            func.EndPCall ();
            return __r;
        }
    }
    // System.Func`2[System.Int32,System.Int32][System.Func<int, int>]
    private class System_Func_int_int_Event : LuaInterface.LuaDelegate {
        public System_Func_int_int_Event(LuaInterface.LuaFunction func) : base (func) {}
        public System_Func_int_int_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// Func&lt;int, int&gt; pushes one number and reads one number back.
        /// </summary>
        public int Call(int param0) {
            func.BeginPCall ();
            func.Push (param0);
            func.PCall ();
            // The double from CheckNumber is truncated toward zero by the cast. A Lua result of 7
            // / 2 = 3.5 gives 3, and -3.5 gives -3.
            int __r = (int)func.CheckNumber ();
            func.EndPCall ();
            return __r;
        }
        /// <summary>
        /// Self goes first, then the int, and the result is truncated the same way as in Call.
        /// </summary>
        public int CallWithSelf(int param0) {
            func.BeginPCall ();
            func.Push (self);
            func.Push (param0);
            func.PCall ();
            int __r = (int)func.CheckNumber ();
            func.EndPCall ();
            return __r;
        }
    }
    // DG.Tweening.Core.DOGetter`1[System.Single][DG.Tweening.Core.DOGetter<float>]
    private class DG_Tweening_Core_DOGetter_float_Event : LuaInterface.LuaDelegate {
        public DG_Tweening_Core_DOGetter_float_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_Core_DOGetter_float_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// A DOGetter takes no arguments, so nothing is pushed between BeginPCall and PCall; the
        /// Lua function only has to return the current value.
        /// </summary>
        public float Call() {
            func.BeginPCall ();
            func.PCall ();
            // CheckNumber yields a double, and the float cast rounds it to single precision. For
            // example, a Lua 0.1 comes back as the nearest float, about 0.100000001.
            float __r = (float)func.CheckNumber ();
            func.EndPCall ();
            return __r;
        }
        /// <summary>
        /// The getter with a bound table. Self is the only argument, so the Lua method can read the
        /// value from its own table.
        /// </summary>
        public float CallWithSelf() {
            func.BeginPCall ();
            func.Push (self);
            func.PCall ();
            float __r = (float)func.CheckNumber ();
            func.EndPCall ();
            return __r;
        }
    }
    // DG.Tweening.Core.DOSetter`1[System.Single][DG.Tweening.Core.DOSetter<float>]
    private class DG_Tweening_Core_DOSetter_float_Event : LuaInterface.LuaDelegate {
        public DG_Tweening_Core_DOSetter_float_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_Core_DOSetter_float_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// A DOSetter hands one value to Lua and expects nothing back, so no Check call sits
        /// between PCall and EndPCall.
        /// </summary>
        public void Call(float param0) {
            func.BeginPCall ();
            func.Push (param0);
            func.PCall ();
            func.EndPCall ();
        }
        /// <summary>
        /// Lua receives (self, value) and can store the value into its own table.
        /// </summary>
        public void CallWithSelf(float param0) {
            func.BeginPCall ();
            func.Push (self);
            func.Push (param0);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // DG.Tweening.Core.DOGetter`1[System.Double][DG.Tweening.Core.DOGetter<double>]
    private class DG_Tweening_Core_DOGetter_double_Event : LuaInterface.LuaDelegate {
        public DG_Tweening_Core_DOGetter_double_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_Core_DOGetter_double_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// CheckNumber's result is assigned without a cast, so the value reaches the double getter
        /// at the precision CheckNumber returns.
        /// </summary>
        public double Call() {
            func.BeginPCall ();
            func.PCall ();
            double __r = func.CheckNumber ();
            func.EndPCall ();
            return __r;
        }
        /// <summary>
        /// Same read as Call, with self pushed as the sole argument.
        /// </summary>
        public double CallWithSelf() {
            func.BeginPCall ();
            func.Push (self);
            func.PCall ();
            double __r = func.CheckNumber ();
            func.EndPCall ();
            return __r;
        }
    }
    // DG.Tweening.Core.DOSetter`1[System.Double][DG.Tweening.Core.DOSetter<double>]
    private class DG_Tweening_Core_DOSetter_double_Event : LuaInterface.LuaDelegate {
        public DG_Tweening_Core_DOSetter_double_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_Core_DOSetter_double_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// The double is pushed unchanged as the only argument.
        /// </summary>
        public void Call(double param0) {
            func.BeginPCall ();
            func.Push (param0);
            func.PCall ();
            func.EndPCall ();
        }
        public void CallWithSelf(double param0) {
            func.BeginPCall ();
            func.Push (self);
            func.Push (param0);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // DG.Tweening.Core.DOGetter`1[System.Int32][DG.Tweening.Core.DOGetter<int>]
    private class DG_Tweening_Core_DOGetter_int_Event : LuaInterface.LuaDelegate {
        public DG_Tweening_Core_DOGetter_int_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_Core_DOGetter_int_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// Int getter: nothing is pushed, and one number is read back.
        /// </summary>
        public int Call() {
            func.BeginPCall ();
            func.PCall ();
            // The cast truncates toward zero. A Lua result of 12.9 gives 12, and -12.9 gives -12.
            int __r = (int)func.CheckNumber ();
            func.EndPCall ();
            return __r;
        }
        public int CallWithSelf() {
            func.BeginPCall ();
            func.Push (self);
            func.PCall ();
            int __r = (int)func.CheckNumber ();
            func.EndPCall ();
            return __r;
        }
    }
    // DG.Tweening.Core.DOSetter`1[System.Int32][DG.Tweening.Core.DOSetter<int>]
    private class DG_Tweening_Core_DOSetter_int_Event : LuaInterface.LuaDelegate {
        public DG_Tweening_Core_DOSetter_int_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_Core_DOSetter_int_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// The int setter pushes the tweened int as the function's only argument.
        /// </summary>
        public void Call(int param0) {
            func.BeginPCall ();
            func.Push (param0);
            func.PCall ();
            func.EndPCall ();
        }
        public void CallWithSelf(int param0) {
            func.BeginPCall ();
            func.Push (self);
            func.Push (param0);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // DG.Tweening.Core.DOGetter`1[System.UInt32][DG.Tweening.Core.DOGetter<uint>]
    private class DG_Tweening_Core_DOGetter_uint_Event : LuaInterface.LuaDelegate {
        public DG_Tweening_Core_DOGetter_uint_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_Core_DOGetter_uint_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// Uint getter. The number is read as a double and then cast.
        /// </summary>
        public uint Call() {
            func.BeginPCall ();
            func.PCall ();
            // A uint holds values up to 4294967295. A result such as 4000000000 therefore still
            // fits, although it would not fit an int.
            uint __r = (uint)func.CheckNumber ();
            func.EndPCall ();
            return __r;
        }
        public uint CallWithSelf() {
            func.BeginPCall ();
            func.Push (self);
            func.PCall ();
            uint __r = (uint)func.CheckNumber ();
            func.EndPCall ();
            return __r;
        }
    }
    // DG.Tweening.Core.DOSetter`1[System.UInt32][DG.Tweening.Core.DOSetter<uint>]
    private class DG_Tweening_Core_DOSetter_uint_Event : LuaInterface.LuaDelegate {
        public DG_Tweening_Core_DOSetter_uint_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_Core_DOSetter_uint_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// The uint is pushed with Push, like the other numeric setters.
        /// </summary>
        public void Call(uint param0) {
            func.BeginPCall ();
            func.Push (param0);
            func.PCall ();
            func.EndPCall ();
        }
        public void CallWithSelf(uint param0) {
            func.BeginPCall ();
            func.Push (self);
            func.Push (param0);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // DG.Tweening.Core.DOGetter`1[System.Int64][DG.Tweening.Core.DOGetter<long>]
    private class DG_Tweening_Core_DOGetter_long_Event : LuaInterface.LuaDelegate {
        public DG_Tweening_Core_DOGetter_long_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_Core_DOGetter_long_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// Long getter: no arguments, and one 64-bit integer is read back.
        /// </summary>
        public long Call() {
            func.BeginPCall ();
            func.PCall ();
            // The long is read with CheckLong rather than CheckNumber and a cast. A double holds
            // integers exactly only up to 2^53 (9007199254740992), and a long can be larger.
            long __r = func.CheckLong ();
            func.EndPCall ();
            return __r;
        }
        public long CallWithSelf() {
            func.BeginPCall ();
            func.Push (self);
            func.PCall ();
            long __r = func.CheckLong ();
            func.EndPCall ();
            return __r;
        }
    }
    // DG.Tweening.Core.DOSetter`1[System.Int64][DG.Tweening.Core.DOSetter<long>]
    private class DG_Tweening_Core_DOSetter_long_Event : LuaInterface.LuaDelegate {
        public DG_Tweening_Core_DOSetter_long_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_Core_DOSetter_long_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// The long setter pushes its 64-bit value with Push.
        /// </summary>
        public void Call(long param0) {
            func.BeginPCall ();
            func.Push (param0);
            func.PCall ();
            func.EndPCall ();
        }
        public void CallWithSelf(long param0) {
            func.BeginPCall ();
            func.Push (self);
            func.Push (param0);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // DG.Tweening.Core.DOGetter`1[System.UInt64][DG.Tweening.Core.DOGetter<ulong>]
    private class DG_Tweening_Core_DOGetter_ulong_Event : LuaInterface.LuaDelegate {
        public DG_Tweening_Core_DOGetter_ulong_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_Core_DOGetter_ulong_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// Ulong getter. It reads with CheckULong for the same reason the long getter uses
        /// CheckLong.
        /// </summary>
        public ulong Call() {
            func.BeginPCall ();
            func.PCall ();
            // Like CheckLong above, this avoids going through CheckNumber, whose double cannot
            // hold every 64-bit integer exactly.
            ulong __r = func.CheckULong ();
            func.EndPCall ();
            return __r;
        }
        public ulong CallWithSelf() {
            func.BeginPCall ();
            func.Push (self);
            func.PCall ();
            ulong __r = func.CheckULong ();
            func.EndPCall ();
            return __r;
        }
    }
    // DG.Tweening.Core.DOSetter`1[System.UInt64][DG.Tweening.Core.DOSetter<ulong>]
    private class DG_Tweening_Core_DOSetter_ulong_Event : LuaInterface.LuaDelegate {
        public DG_Tweening_Core_DOSetter_ulong_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_Core_DOSetter_ulong_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// The ulong setter pushes its value with Push.
        /// </summary>
        public void Call(ulong param0) {
            func.BeginPCall ();
            func.Push (param0);
            func.PCall ();
            func.EndPCall ();
        }
        public void CallWithSelf(ulong param0) {
            func.BeginPCall ();
            func.Push (self);
            func.Push (param0);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // DG.Tweening.Core.DOGetter`1[System.String][DG.Tweening.Core.DOGetter<string>]
    private class DG_Tweening_Core_DOGetter_string_Event : LuaInterface.LuaDelegate {
        public DG_Tweening_Core_DOGetter_string_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_Core_DOGetter_string_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// String getter: nothing is pushed, and the return value is read with CheckString.
        /// </summary>
        public string Call() {
            func.BeginPCall ();
            func.PCall ();
            string __r = func.CheckString ();
            func.EndPCall ();
            return __r;
        }
        public string CallWithSelf() {
            func.BeginPCall ();
            func.Push (self);
            func.PCall ();
            string __r = func.CheckString ();
            func.EndPCall ();
            return __r;
        }
    }
    // DG.Tweening.Core.DOSetter`1[System.String][DG.Tweening.Core.DOSetter<string>]
    private class DG_Tweening_Core_DOSetter_string_Event : LuaInterface.LuaDelegate {
        public DG_Tweening_Core_DOSetter_string_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_Core_DOSetter_string_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// String setter: the string goes in through Push and nothing is read back.
        /// </summary>
        public void Call(string param0) {
            func.BeginPCall ();
            func.Push (param0);
            func.PCall ();
            func.EndPCall ();
        }
        public void CallWithSelf(string param0) {
            func.BeginPCall ();
            func.Push (self);
            func.Push (param0);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // DG.Tweening.Core.DOGetter`1[DG.Tweening.Core.Surrogates.Vector2Wrapper][DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>]
    private class DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event : LuaInterface.LuaDelegate {
        public DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// The surrogate wrapper getter reads its result with CheckObject, giving the expected
        /// type, and then casts the returned object to Vector2Wrapper.
        /// </summary>
        public DG.Tweening.Core.Surrogates.Vector2Wrapper Call() {
            func.BeginPCall ();
            func.PCall ();
            DG.Tweening.Core.Surrogates.Vector2Wrapper __r = (DG.Tweening.Core.Surrogates.Vector2Wrapper) func.CheckObject (typeof(DG.Tweening.Core.Surrogates.Vector2Wrapper));
            func.EndPCall ();
            return __r;
        }
        public DG.Tweening.Core.Surrogates.Vector2Wrapper CallWithSelf() {
            func.BeginPCall ();
            func.Push (self);
            func.PCall ();
            DG.Tweening.Core.Surrogates.Vector2Wrapper __r = (DG.Tweening.Core.Surrogates.Vector2Wrapper) func.CheckObject (typeof(DG.Tweening.Core.Surrogates.Vector2Wrapper));
            func.EndPCall ();
            return __r;
        }
    }
    // DG.Tweening.Core.DOSetter`1[DG.Tweening.Core.Surrogates.Vector2Wrapper][DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>]
    private class DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event : LuaInterface.LuaDelegate {
        public DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// Wrappers go in through PushValue rather than PushObject or Push, the same route taken by
        /// the other value types in this file.
        /// </summary>
        public void Call(DG.Tweening.Core.Surrogates.Vector2Wrapper param0) {
            func.BeginPCall ();
            func.PushValue (param0);
            func.PCall ();
            func.EndPCall ();
        }
        public void CallWithSelf(DG.Tweening.Core.Surrogates.Vector2Wrapper param0) {
            func.BeginPCall ();
            func.Push (self);
            func.PushValue (param0);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // DG.Tweening.Core.DOGetter`1[DG.Tweening.Core.Surrogates.Vector3Wrapper][DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>]
    private class DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event : LuaInterface.LuaDelegate {
        public DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// Vector3Wrapper getter. It reads the result with CheckObject for the wrapper type and
        /// then casts it, as the Vector2Wrapper getter does.
        /// </summary>
        public DG.Tweening.Core.Surrogates.Vector3Wrapper Call() {
            func.BeginPCall ();
            func.PCall ();
            DG.Tweening.Core.Surrogates.Vector3Wrapper __r = (DG.Tweening.Core.Surrogates.Vector3Wrapper) func.CheckObject (typeof(DG.Tweening.Core.Surrogates.Vector3Wrapper));
            func.EndPCall ();
            return __r;
        }
        public DG.Tweening.Core.Surrogates.Vector3Wrapper CallWithSelf() {
            func.BeginPCall ();
            func.Push (self);
            func.PCall ();
            DG.Tweening.Core.Surrogates.Vector3Wrapper __r = (DG.Tweening.Core.Surrogates.Vector3Wrapper) func.CheckObject (typeof(DG.Tweening.Core.Surrogates.Vector3Wrapper));
            func.EndPCall ();
            return __r;
        }
    }
    // DG.Tweening.Core.DOSetter`1[DG.Tweening.Core.Surrogates.Vector3Wrapper][DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>]
    private class DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event : LuaInterface.LuaDelegate {
        public DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// Vector3Wrapper setter. The tweened value is pushed with PushValue.
        /// </summary>
        public void Call(DG.Tweening.Core.Surrogates.Vector3Wrapper param0) {
            func.BeginPCall ();
            func.PushValue (param0);
            func.PCall ();
            func.EndPCall ();
        }
        public void CallWithSelf(DG.Tweening.Core.Surrogates.Vector3Wrapper param0) {
            func.BeginPCall ();
            func.Push (self);
            func.PushValue (param0);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // DG.Tweening.Core.DOGetter`1[DG.Tweening.Core.Surrogates.Vector4Wrapper][DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>]
    private class DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event : LuaInterface.LuaDelegate {
        public DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// Vector4Wrapper getter. It has the same CheckObject-then-cast shape as the other wrapper
        /// getters.
        /// </summary>
        public DG.Tweening.Core.Surrogates.Vector4Wrapper Call() {
            func.BeginPCall ();
            func.PCall ();
            DG.Tweening.Core.Surrogates.Vector4Wrapper __r = (DG.Tweening.Core.Surrogates.Vector4Wrapper) func.CheckObject (typeof(DG.Tweening.Core.Surrogates.Vector4Wrapper));
            func.EndPCall ();
            return __r;
        }
        public DG.Tweening.Core.Surrogates.Vector4Wrapper CallWithSelf() {
            func.BeginPCall ();
            func.Push (self);
            func.PCall ();
            DG.Tweening.Core.Surrogates.Vector4Wrapper __r = (DG.Tweening.Core.Surrogates.Vector4Wrapper) func.CheckObject (typeof(DG.Tweening.Core.Surrogates.Vector4Wrapper));
            func.EndPCall ();
            return __r;
        }
    }
    // DG.Tweening.Core.DOSetter`1[DG.Tweening.Core.Surrogates.Vector4Wrapper][DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>]
    private class DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event : LuaInterface.LuaDelegate {
        public DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// Vector4Wrapper setter. The value goes through PushValue.
        /// </summary>
        public void Call(DG.Tweening.Core.Surrogates.Vector4Wrapper param0) {
            func.BeginPCall ();
            func.PushValue (param0);
            func.PCall ();
            func.EndPCall ();
        }
        public void CallWithSelf(DG.Tweening.Core.Surrogates.Vector4Wrapper param0) {
            func.BeginPCall ();
            func.Push (self);
            func.PushValue (param0);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // DG.Tweening.Core.DOGetter`1[DG.Tweening.Core.Surrogates.QuaternionWrapper][DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>]
    private class DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event : LuaInterface.LuaDelegate {
        public DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// QuaternionWrapper getter. The result is read with CheckObject for that type and cast
        /// back.
        /// </summary>
        public DG.Tweening.Core.Surrogates.QuaternionWrapper Call() {
            func.BeginPCall ();
            func.PCall ();
            DG.Tweening.Core.Surrogates.QuaternionWrapper __r = (DG.Tweening.Core.Surrogates.QuaternionWrapper) func.CheckObject (typeof(DG.Tweening.Core.Surrogates.QuaternionWrapper));
            func.EndPCall ();
            return __r;
        }
        public DG.Tweening.Core.Surrogates.QuaternionWrapper CallWithSelf() {
            func.BeginPCall ();
            func.Push (self);
            func.PCall ();
            DG.Tweening.Core.Surrogates.QuaternionWrapper __r = (DG.Tweening.Core.Surrogates.QuaternionWrapper) func.CheckObject (typeof(DG.Tweening.Core.Surrogates.QuaternionWrapper));
            func.EndPCall ();
            return __r;
        }
    }
    // DG.Tweening.Core.DOSetter`1[DG.Tweening.Core.Surrogates.QuaternionWrapper][DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>]
    private class DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event : LuaInterface.LuaDelegate {
        public DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// QuaternionWrapper setter. The value goes through PushValue.
        /// </summary>
        public void Call(DG.Tweening.Core.Surrogates.QuaternionWrapper param0) {
            func.BeginPCall ();
            func.PushValue (param0);
            func.PCall ();
            func.EndPCall ();
        }
        public void CallWithSelf(DG.Tweening.Core.Surrogates.QuaternionWrapper param0) {
            func.BeginPCall ();
            func.Push (self);
            func.PushValue (param0);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // DG.Tweening.Core.DOGetter`1[DG.Tweening.Core.Surrogates.ColorWrapper][DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper>]
    private class DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event : LuaInterface.LuaDelegate {
        public DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// ColorWrapper getter. The result is read with CheckObject for that type and cast back.
        /// </summary>
        public DG.Tweening.Core.Surrogates.ColorWrapper Call() {
            func.BeginPCall ();
            func.PCall ();
            DG.Tweening.Core.Surrogates.ColorWrapper __r = (DG.Tweening.Core.Surrogates.ColorWrapper) func.CheckObject (typeof(DG.Tweening.Core.Surrogates.ColorWrapper));
            func.EndPCall ();
            return __r;
        }
        public DG.Tweening.Core.Surrogates.ColorWrapper CallWithSelf() {
            func.BeginPCall ();
            func.Push (self);
            func.PCall ();
            DG.Tweening.Core.Surrogates.ColorWrapper __r = (DG.Tweening.Core.Surrogates.ColorWrapper) func.CheckObject (typeof(DG.Tweening.Core.Surrogates.ColorWrapper));
            func.EndPCall ();
            return __r;
        }
    }
    // DG.Tweening.Core.DOSetter`1[DG.Tweening.Core.Surrogates.ColorWrapper][DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.ColorWrapper>]
    private class DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event : LuaInterface.LuaDelegate {
        public DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// ColorWrapper setter. The value goes through PushValue.
        /// </summary>
        public void Call(DG.Tweening.Core.Surrogates.ColorWrapper param0) {
            func.BeginPCall ();
            func.PushValue (param0);
            func.PCall ();
            func.EndPCall ();
        }
        public void CallWithSelf(DG.Tweening.Core.Surrogates.ColorWrapper param0) {
            func.BeginPCall ();
            func.Push (self);
            func.PushValue (param0);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // DG.Tweening.Core.DOGetter`1[UnityEngine.Rect][DG.Tweening.Core.DOGetter<UnityEngine.Rect>]
    private class DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event : LuaInterface.LuaDelegate {
        public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// Rect getter. Rect is a struct, so the cast from CheckObject's result unboxes it, and a
        /// null there would make the cast throw.
        /// </summary>
        public UnityEngine.Rect Call() {
            func.BeginPCall ();
            func.PCall ();
            UnityEngine.Rect __r = (UnityEngine.Rect) func.CheckObject (typeof(UnityEngine.Rect));
            func.EndPCall ();
            return __r;
        }
        public UnityEngine.Rect CallWithSelf() {
            func.BeginPCall ();
            func.Push (self);
            func.PCall ();
            UnityEngine.Rect __r = (UnityEngine.Rect) func.CheckObject (typeof(UnityEngine.Rect));
            func.EndPCall ();
            return __r;
        }
    }
    // DG.Tweening.Core.DOSetter`1[UnityEngine.Rect][DG.Tweening.Core.DOSetter<UnityEngine.Rect>]
    private class DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event : LuaInterface.LuaDelegate {
        public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// The Rect is pushed with PushValue, as a value type.
        /// </summary>
        public void Call(UnityEngine.Rect param0) {
            func.BeginPCall ();
            func.PushValue (param0);
            func.PCall ();
            func.EndPCall ();
        }
        public void CallWithSelf(UnityEngine.Rect param0) {
            func.BeginPCall ();
            func.Push (self);
            func.PushValue (param0);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // DG.Tweening.Core.DOGetter`1[UnityEngine.RectOffset][DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>]
    private class DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event : LuaInterface.LuaDelegate {
        public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// RectOffset getter. RectOffset is a class, so the cast is a reference cast, and a null
        /// result comes back as null.
        /// </summary>
        public UnityEngine.RectOffset Call() {
            func.BeginPCall ();
            func.PCall ();
            UnityEngine.RectOffset __r = (UnityEngine.RectOffset) func.CheckObject (typeof(UnityEngine.RectOffset));
            func.EndPCall ();
            return __r;
        }
        public UnityEngine.RectOffset CallWithSelf() {
            func.BeginPCall ();
            func.Push (self);
            func.PCall ();
            UnityEngine.RectOffset __r = (UnityEngine.RectOffset) func.CheckObject (typeof(UnityEngine.RectOffset));
            func.EndPCall ();
            return __r;
        }
    }
    // DG.Tweening.Core.DOSetter`1[UnityEngine.RectOffset][DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>]
    private class DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event : LuaInterface.LuaDelegate {
        public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// Unlike the reference-type arguments elsewhere in this file, which use PushObject,
        /// RectOffset is pushed through PushSealed.
        /// </summary>
        public void Call(UnityEngine.RectOffset param0) {
            func.BeginPCall ();
            func.PushSealed (param0);
            func.PCall ();
            func.EndPCall ();
        }
        public void CallWithSelf(UnityEngine.RectOffset param0) {
            func.BeginPCall ();
            func.Push (self);
            func.PushSealed (param0);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // DG.Tweening.Core.DOGetter`1[UnityEngine.Vector3][DG.Tweening.Core.DOGetter<UnityEngine.Vector3>]
    private class DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event : LuaInterface.LuaDelegate {
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        public UnityEngine.Vector3 Call() {
            func.BeginPCall ();
            func.PCall ();
            // Vector3 is a struct, so this is an unboxing cast, as in the Rect getter.
            UnityEngine.Vector3 __r = (UnityEngine.Vector3) func.CheckObject (typeof(UnityEngine.Vector3));
            func.EndPCall ();
            return __r;
        }
        /// <summary>
        /// Same Vector3 read as Call, with the table pushed as the sole argument.
        /// </summary>
        public UnityEngine.Vector3 CallWithSelf() {
            func.BeginPCall ();
            func.Push (self);
            func.PCall ();
            UnityEngine.Vector3 __r = (UnityEngine.Vector3) func.CheckObject (typeof(UnityEngine.Vector3));
            func.EndPCall ();
            return __r;
        }
    }
    // DG.Tweening.Core.DOSetter`1[UnityEngine.Vector3][DG.Tweening.Core.DOSetter<UnityEngine.Vector3>]
    private class DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event : LuaInterface.LuaDelegate {
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaInterface.LuaFunction func) : base (func) {}
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        public void Call(UnityEngine.Vector3 param0) {
            func.BeginPCall ();
            // Vector3 is a value type and goes through PushValue, like Rect and the surrogate
            // wrappers.
            func.PushValue (param0);
            func.PCall ();
            func.EndPCall ();
        }
        /// <summary>
        /// Lua receives (self, vector), with the vector pushed the same way as in Call.
        /// </summary>
        public void CallWithSelf(UnityEngine.Vector3 param0) {
            func.BeginPCall ();
            func.Push (self);
            func.PushValue (param0);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // System.Func`2[System.String,UnityEngine.Sprite][System.Func<string, UnityEngine.Sprite>]
    private class System_Func_string_UnityEngine_Sprite_Event : LuaInterface.LuaDelegate {
        public System_Func_string_UnityEngine_Sprite_Event(LuaInterface.LuaFunction func) : base (func) {}
        public System_Func_string_UnityEngine_Sprite_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// The string goes in through Push, and the return value is read back as a Sprite.
        /// </summary>
        public UnityEngine.Sprite Call(string param0) {
            func.BeginPCall ();
            func.Push (param0);
            func.PCall ();
            // Sprite is a class, so a null from CheckObject passes through as null.
            UnityEngine.Sprite __r = (UnityEngine.Sprite) func.CheckObject (typeof(UnityEngine.Sprite));
            func.EndPCall ();
            return __r;
        }
        public UnityEngine.Sprite CallWithSelf(string param0) {
            func.BeginPCall ();
            func.Push (self);
            func.Push (param0);
            func.PCall ();
            UnityEngine.Sprite __r = (UnityEngine.Sprite) func.CheckObject (typeof(UnityEngine.Sprite));
            func.EndPCall ();
            return __r;
        }
    }
    // System.Action`2[UnityEngine.UI.Image,System.String][System.Action<UnityEngine.UI.Image, string>]
    private class System_Action_UnityEngine_UI_Image_string_Event : LuaInterface.LuaDelegate {
        public System_Action_UnityEngine_UI_Image_string_Event(LuaInterface.LuaFunction func) : base (func) {}
        public System_Action_UnityEngine_UI_Image_string_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// The Image goes through PushObject and the string through Push. The Lua function receives
        /// them positionally as (image, text), so swapping the two pushes would swap its
        /// parameters.
        /// </summary>
        public void Call(UnityEngine.UI.Image param0, string param1) {
            func.BeginPCall ();
            func.PushObject (param0);
            func.Push (param1);
            func.PCall ();
            func.EndPCall ();
        }
        /// <summary>
        /// Lua sees three arguments: self, the Image and the string, in that order.
        /// </summary>
        public void CallWithSelf(UnityEngine.UI.Image param0, string param1) {
            func.BeginPCall ();
            func.Push (self);
            func.PushObject (param0);
            func.Push (param1);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // System.Action`1[TordeZo.Data][System.Action<TordeZo.Data>]
    private class System_Action_TordeZo_Data_Event : LuaInterface.LuaDelegate {
        public System_Action_TordeZo_Data_Event(LuaInterface.LuaFunction func) : base (func) {}
        public System_Action_TordeZo_Data_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// TordeZo.Data is pushed with PushObject as the only argument, and nothing is read back.
        /// </summary>
        public void Call(TordeZo.Data param0) {
            func.BeginPCall ();
            func.PushObject (param0);
            func.PCall ();
            func.EndPCall ();
        }
        public void CallWithSelf(TordeZo.Data param0) {
            func.BeginPCall ();
            func.Push (self);
            func.PushObject (param0);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // System.Predicate`1[System.String][System.Predicate<string>]
    private class System_Predicate_string_Event : LuaInterface.LuaDelegate {
        public System_Predicate_string_Event(LuaInterface.LuaFunction func) : base (func) {}
        public System_Predicate_string_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// A string predicate. The string goes in through Push, and the Lua result becomes the bool
        /// match decision through CheckBoolean.
        /// </summary>
        public bool Call(string param0) {
            func.BeginPCall ();
            func.Push (param0);
            func.PCall ();
            bool __r = func.CheckBoolean ();
            func.EndPCall ();
            return __r;
        }
        public bool CallWithSelf(string param0) {
            func.BeginPCall ();
            func.Push (self);
            func.Push (param0);
            func.PCall ();
            bool __r = func.CheckBoolean ();
            func.EndPCall ();
            return __r;
        }
    }
    // System.Action`1[System.String][System.Action<string>]
    private class System_Action_string_Event : LuaInterface.LuaDelegate {
        /// <summary>
        /// Action&lt;string&gt; pushes the string and reads nothing.
        /// </summary>
        public System_Action_string_Event(LuaInterface.LuaFunction func) : base (func) {}
        public System_Action_string_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        public void Call(string param0) {
            func.BeginPCall ();
            func.Push (param0);
            func.PCall ();
            func.EndPCall ();
        }
        public void CallWithSelf(string param0) {
            func.BeginPCall ();
            func.Push (self);
            func.Push (param0);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // System.Comparison`1[System.String][System.Comparison<string>]
    private class System_Comparison_string_Event : LuaInterface.LuaDelegate {
        public System_Comparison_string_Event(LuaInterface.LuaFunction func) : base (func) {}
        public System_Comparison_string_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// The string comparer follows the same sign rule as the int comparer. For an ascending
        /// sort, the Lua function returns -1 when a sorts before b, 0 when they are equal and 1
        /// otherwise. A fractional result is truncated by the int cast, so 0.7 counts as equal.
        /// </summary>
        public int Call(string param0, string param1) {
            func.BeginPCall ();
            func.Push (param0);
            func.Push (param1);
            func.PCall ();
            int __r = (int)func.CheckNumber ();
            func.EndPCall ();
            return __r;
        }
        public int CallWithSelf(string param0, string param1) {
            func.BeginPCall ();
            func.Push (self);
            func.Push (param0);
            func.Push (param1);
            func.PCall ();
            int __r = (int)func.CheckNumber ();
            func.EndPCall ();
            return __r;
        }
    }
    // System.Predicate`1[TordeZo.IData][System.Predicate<TordeZo.IData>]
    private class System_Predicate_TordeZo_IData_Event : LuaInterface.LuaDelegate {
        public System_Predicate_TordeZo_IData_Event(LuaInterface.LuaFunction func) : base (func) {}
        public System_Predicate_TordeZo_IData_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// Predicate over IData. The value is pushed through PushObject, and the answer is read
        /// with CheckBoolean.
        /// </summary>
        public bool Call(TordeZo.IData param0) {
            func.BeginPCall ();
            func.PushObject (param0);
            func.PCall ();
            bool __r = func.CheckBoolean ();
            func.EndPCall ();
            return __r;
        }
        public bool CallWithSelf(TordeZo.IData param0) {
            func.BeginPCall ();
            func.Push (self);
            func.PushObject (param0);
            func.PCall ();
            bool __r = func.CheckBoolean ();
            func.EndPCall ();
            return __r;
        }
    }
    // System.Action`1[TordeZo.IData][System.Action<TordeZo.IData>]
    private class System_Action_TordeZo_IData_Event : LuaInterface.LuaDelegate {
        public System_Action_TordeZo_IData_Event(LuaInterface.LuaFunction func) : base (func) {}
        public System_Action_TordeZo_IData_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// Action over IData. The value is pushed through PushObject, and nothing is read back.
        /// </summary>
        public void Call(TordeZo.IData param0) {
            func.BeginPCall ();
            func.PushObject (param0);
            func.PCall ();
            func.EndPCall ();
        }
        public void CallWithSelf(TordeZo.IData param0) {
            func.BeginPCall ();
            func.Push (self);
            func.PushObject (param0);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // System.Comparison`1[TordeZo.IData][System.Comparison<TordeZo.IData>]
    private class System_Comparison_TordeZo_IData_Event : LuaInterface.LuaDelegate {
        public System_Comparison_TordeZo_IData_Event(LuaInterface.LuaFunction func) : base (func) {}
        public System_Comparison_TordeZo_IData_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// Both IData values go through PushObject in caller order, and the result is read and
        /// truncated like the other comparers.
        /// </summary>
        public int Call(TordeZo.IData param0, TordeZo.IData param1) {
            func.BeginPCall ();
            func.PushObject (param0);
            func.PushObject (param1);
            func.PCall ();
            int __r = (int)func.CheckNumber ();
            func.EndPCall ();
            return __r;
        }
        public int CallWithSelf(TordeZo.IData param0, TordeZo.IData param1) {
            func.BeginPCall ();
            func.Push (self);
            func.PushObject (param0);
            func.PushObject (param1);
            func.PCall ();
            int __r = (int)func.CheckNumber ();
            func.EndPCall ();
            return __r;
        }
    }
    // System.Predicate`1[UnityEngine.GameObject][System.Predicate<UnityEngine.GameObject>]
    private class System_Predicate_UnityEngine_GameObject_Event : LuaInterface.LuaDelegate {
        public System_Predicate_UnityEngine_GameObject_Event(LuaInterface.LuaFunction func) : base (func) {}
        public System_Predicate_UnityEngine_GameObject_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// Predicate over GameObject. The object is pushed with PushObject, and the bool answer is
        /// read back.
        /// </summary>
        public bool Call(UnityEngine.GameObject param0) {
            func.BeginPCall ();
            func.PushObject (param0);
            func.PCall ();
            bool __r = func.CheckBoolean ();
            func.EndPCall ();
            return __r;
        }
        public bool CallWithSelf(UnityEngine.GameObject param0) {
            func.BeginPCall ();
            func.Push (self);
            func.PushObject (param0);
            func.PCall ();
            bool __r = func.CheckBoolean ();
            func.EndPCall ();
            return __r;
        }
    }
    // System.Action`1[UnityEngine.GameObject][System.Action<UnityEngine.GameObject>]
    private class System_Action_UnityEngine_GameObject_Event : LuaInterface.LuaDelegate {
        public System_Action_UnityEngine_GameObject_Event(LuaInterface.LuaFunction func) : base (func) {}
        public System_Action_UnityEngine_GameObject_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// Action over GameObject. The object is pushed with PushObject, and nothing is read back.
        /// </summary>
        public void Call(UnityEngine.GameObject param0) {
            func.BeginPCall ();
            func.PushObject (param0);
            func.PCall ();
            func.EndPCall ();
        }
        public void CallWithSelf(UnityEngine.GameObject param0) {
            func.BeginPCall ();
            func.Push (self);
            func.PushObject (param0);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // System.Comparison`1[UnityEngine.GameObject][System.Comparison<UnityEngine.GameObject>]
    private class System_Comparison_UnityEngine_GameObject_Event : LuaInterface.LuaDelegate {
        public System_Comparison_UnityEngine_GameObject_Event(LuaInterface.LuaFunction func) : base (func) {}
        public System_Comparison_UnityEngine_GameObject_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// The GameObject comparer pushes both objects in order and turns the Lua number into an
        /// int with the same truncation as the int comparer.
        /// </summary>
        public int Call(UnityEngine.GameObject param0, UnityEngine.GameObject param1) {
            func.BeginPCall ();
            func.PushObject (param0);
            func.PushObject (param1);
            func.PCall ();
            int __r = (int)func.CheckNumber ();
            func.EndPCall ();
            return __r;
        }
        public int CallWithSelf(UnityEngine.GameObject param0, UnityEngine.GameObject param1) {
            func.BeginPCall ();
            func.Push (self);
            func.PushObject (param0);
            func.PushObject (param1);
            func.PCall ();
            int __r = (int)func.CheckNumber ();
            func.EndPCall ();
            return __r;
        }
    }
    // System.Func`2[TordeZo.ProgressInfo,System.String][System.Func<TordeZo.ProgressInfo, string>]
    private class System_Func_TordeZo_ProgressInfo_string_Event : LuaInterface.LuaDelegate {
        public System_Func_TordeZo_ProgressInfo_string_Event(LuaInterface.LuaFunction func) : base (func) {}
        public System_Func_TordeZo_ProgressInfo_string_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// ProgressInfo goes through PushObject, and the Lua function's return value is read as a
        /// string with CheckString.
        /// </summary>
        public string Call(TordeZo.ProgressInfo param0) {
            func.BeginPCall ();
            func.PushObject (param0);
            func.PCall ();
            string __r = func.CheckString ();
            func.EndPCall ();
            return __r;
        }
        public string CallWithSelf(TordeZo.ProgressInfo param0) {
            func.BeginPCall ();
            func.Push (self);
            func.PushObject (param0);
            func.PCall ();
            string __r = func.CheckString ();
            func.EndPCall ();
            return __r;
        }
    }
    // System.Action`2[System.Double,System.Double][System.Action<double, double>]
    private class System_Action_double_double_Event : LuaInterface.LuaDelegate {
        public System_Action_double_double_Event(LuaInterface.LuaFunction func) : base (func) {}
        public System_Action_double_double_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// Both doubles are pushed with Push in parameter order, and nothing is read back.
        /// </summary>
        public void Call(double param0, double param1) {
            func.BeginPCall ();
            func.Push (param0);
            func.Push (param1);
            func.PCall ();
            func.EndPCall ();
        }
        public void CallWithSelf(double param0, double param1) {
            func.BeginPCall ();
            func.Push (self);
            func.Push (param0);
            func.Push (param1);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // System.Action`3[UnityEngine.GameObject,TordeZo.IData,System.Int32][System.Action<UnityEngine.GameObject, TordeZo.IData, int>]
    private class System_Action_UnityEngine_GameObject_TordeZo_IData_int_Event : LuaInterface.LuaDelegate {
        public System_Action_UnityEngine_GameObject_TordeZo_IData_int_Event(LuaInterface.LuaFunction func) : base (func) {}
        public System_Action_UnityEngine_GameObject_TordeZo_IData_int_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// This mixes the two routes: the GameObject and IData arguments go through PushObject and
        /// the int through Push. Without self the function gets three arguments; with self it gets
        /// four.
        /// </summary>
        public void Call(UnityEngine.GameObject param0, TordeZo.IData param1, int param2) {
            func.BeginPCall ();
            func.PushObject (param0);
            func.PushObject (param1);
            func.Push (param2);
            func.PCall ();
            func.EndPCall ();
        }
        public void CallWithSelf(UnityEngine.GameObject param0, TordeZo.IData param1, int param2) {
            func.BeginPCall ();
            func.Push (self);
            func.PushObject (param0);
            func.PushObject (param1);
            func.Push (param2);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // System.Action`2[UnityEngine.GameObject,System.Int32][System.Action<UnityEngine.GameObject, int>]
    private class System_Action_UnityEngine_GameObject_int_Event : LuaInterface.LuaDelegate {
        public System_Action_UnityEngine_GameObject_int_Event(LuaInterface.LuaFunction func) : base (func) {}
        public System_Action_UnityEngine_GameObject_int_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// The GameObject goes through PushObject and the int through Push, in that order.
        /// </summary>
        public void Call(UnityEngine.GameObject param0, int param1) {
            func.BeginPCall ();
            func.PushObject (param0);
            func.Push (param1);
            func.PCall ();
            func.EndPCall ();
        }
        public void CallWithSelf(UnityEngine.GameObject param0, int param1) {
            func.BeginPCall ();
            func.Push (self);
            func.PushObject (param0);
            func.Push (param1);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // System.Action`1[UnityEngine.AudioClip][System.Action<UnityEngine.AudioClip>]
    private class System_Action_UnityEngine_AudioClip_Event : LuaInterface.LuaDelegate {
        public System_Action_UnityEngine_AudioClip_Event(LuaInterface.LuaFunction func) : base (func) {}
        public System_Action_UnityEngine_AudioClip_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// The AudioClip is pushed with PushObject as the only argument.
        /// </summary>
        public void Call(UnityEngine.AudioClip param0) {
            func.BeginPCall ();
            func.PushObject (param0);
            func.PCall ();
            func.EndPCall ();
        }
        public void CallWithSelf(UnityEngine.AudioClip param0) {
            func.BeginPCall ();
            func.Push (self);
            func.PushObject (param0);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // UnityEngine.Camera+CameraCallback[UnityEngine.Camera.CameraCallback]
    private class UnityEngine_Camera_CameraCallback_Event : LuaInterface.LuaDelegate {
        public UnityEngine_Camera_CameraCallback_Event(LuaInterface.LuaFunction func) : base (func) {}
        public UnityEngine_Camera_CameraCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// Camera.CameraCallback passes the camera, pushed with PushObject.
        /// </summary>
        public void Call(UnityEngine.Camera param0) {
            func.BeginPCall ();
            func.PushObject (param0);
            func.PCall ();
            func.EndPCall ();
        }
        public void CallWithSelf(UnityEngine.Camera param0) {
            func.BeginPCall ();
            func.Push (self);
            func.PushObject (param0);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // UnityEngine.RectTransform+ReapplyDrivenProperties[UnityEngine.RectTransform.ReapplyDrivenProperties]
    private class UnityEngine_RectTransform_ReapplyDrivenProperties_Event : LuaInterface.LuaDelegate {
        public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaInterface.LuaFunction func) : base (func) {}
        public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// ReapplyDrivenProperties passes the RectTransform, pushed with PushObject.
        /// </summary>
        public void Call(UnityEngine.RectTransform param0) {
            func.BeginPCall ();
            func.PushObject (param0);
            func.PCall ();
            func.EndPCall ();
        }
        public void CallWithSelf(UnityEngine.RectTransform param0) {
            func.BeginPCall ();
            func.Push (self);
            func.PushObject (param0);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // UnityEngine.Application+AdvertisingIdentifierCallback[UnityEngine.Application.AdvertisingIdentifierCallback]
    private class UnityEngine_Application_AdvertisingIdentifierCallback_Event : LuaInterface.LuaDelegate {
        public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaInterface.LuaFunction func) : base (func) {}
        public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// Unity's AdvertisingIdentifierCallback passes the identifier, a tracking-enabled flag and
        /// an error message, in that order. Each is pushed with a Push overload.
        /// </summary>
        public void Call(string param0, bool param1, string param2) {
            func.BeginPCall ();
            func.Push (param0);
            func.Push (param1);
            func.Push (param2);
            func.PCall ();
            func.EndPCall ();
        }
        public void CallWithSelf(string param0, bool param1, string param2) {
            func.BeginPCall ();
            func.Push (self);
            func.Push (param0);
            func.Push (param1);
            func.Push (param2);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // UnityEngine.Application+LogCallback[UnityEngine.Application.LogCallback]
    private class UnityEngine_Application_LogCallback_Event : LuaInterface.LuaDelegate {
        public UnityEngine_Application_LogCallback_Event(LuaInterface.LuaFunction func) : base (func) {}
        public UnityEngine_Application_LogCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// Application.LogCallback passes the log message, the stack trace and the LogType, in that
        /// order. The two strings go through Push.
        /// </summary>
        public void Call(string param0, string param1, UnityEngine.LogType param2) {
            func.BeginPCall ();
            func.Push (param0);
            func.Push (param1);
            // LogType is an enum and goes through PushObject, boxed as that enum.
            func.PushObject (param2);
            func.PCall ();
            func.EndPCall ();
        }
        public void CallWithSelf(string param0, string param1, UnityEngine.LogType param2) {
            func.BeginPCall ();
            func.Push (self);
            func.Push (param0);
            func.Push (param1);
            func.PushObject (param2);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // UnityEngine.AudioClip+PCMReaderCallback[UnityEngine.AudioClip.PCMReaderCallback]
    private class UnityEngine_AudioClip_PCMReaderCallback_Event : LuaInterface.LuaDelegate {
        public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaInterface.LuaFunction func) : base (func) {}
        public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        public void Call(float[] param0) {
            func.BeginPCall ();
            // The sample buffer is an array and goes through PushObject.
            func.PushObject (param0);
            func.PCall ();
            func.EndPCall ();
        }
        /// <summary>
        /// Lua sees (self, buffer), with the float array pushed the same way as in Call.
        /// </summary>
        public void CallWithSelf(float[] param0) {
            func.BeginPCall ();
            func.Push (self);
            func.PushObject (param0);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // UnityEngine.AudioClip+PCMSetPositionCallback[UnityEngine.AudioClip.PCMSetPositionCallback]
    private class UnityEngine_AudioClip_PCMSetPositionCallback_Event : LuaInterface.LuaDelegate {
        public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaInterface.LuaFunction func) : base (func) {}
        public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// PCMSetPositionCallback passes a single int position, pushed with Push.
        /// </summary>
        public void Call(int param0) {
            func.BeginPCall ();
            func.Push (param0);
            func.PCall ();
            func.EndPCall ();
        }
        public void CallWithSelf(int param0) {
            func.BeginPCall ();
            func.Push (self);
            func.Push (param0);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // UnityEngine.UI.InputField+OnValidateInput[UnityEngine.UI.InputField.OnValidateInput]
    private class UnityEngine_UI_InputField_OnValidateInput_Event : LuaInterface.LuaDelegate {
        public UnityEngine_UI_InputField_OnValidateInput_Event(LuaInterface.LuaFunction func) : base (func) {}
        public UnityEngine_UI_InputField_OnValidateInput_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// The arguments are pushed in delegate order: the current text, the character index and
        /// the added character. For example, typing 'a' sends 97 as the third argument. A Lua
        /// result of 65 returns 'A', and 65.9 also gives 'A', because the number is truncated
        /// before the char cast.
        /// </summary>
        public char Call(string param0, int param1, char param2) {
            func.BeginPCall ();
            func.Push (param0);
            func.Push (param1);
            // The typed character goes to the script as its character code.
            func.Push ((int)param2);
            func.PCall ();
            // The script returns a character code; the cast turns it back into the char to
            // insert (0 rejects the character).
            char __r = (char)func.CheckNumber ();
            func.EndPCall ();
            return __r;
        }
        /// <summary>
        /// Self comes first, so the Lua method sees (self, text, index, code) and returns a
        /// character code that is converted exactly as in Call.
        /// </summary>
        public char CallWithSelf(string param0, int param1, char param2) {
            func.BeginPCall ();
            func.Push (self);
            func.Push (param0);
            func.Push (param1);
            func.Push ((int)param2);
            func.PCall ();
            char __r = (char)func.CheckNumber ();
            func.EndPCall ();
            return __r;
        }
    }
    // TordeZo.EventListener+Delegate[TordeZo.EventListener.Delegate]
    private class TordeZo_EventListener_Delegate_Event : LuaInterface.LuaDelegate {
        public TordeZo_EventListener_Delegate_Event(LuaInterface.LuaFunction func) : base (func) {}
        public TordeZo_EventListener_Delegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// The TordeZo.IEvent is pushed with PushObject as the only argument, and nothing is read
        /// back.
        /// </summary>
        public void Call(TordeZo.IEvent param0) {
            func.BeginPCall ();
            func.PushObject (param0);
            func.PCall ();
            func.EndPCall ();
        }
        public void CallWithSelf(TordeZo.IEvent param0) {
            func.BeginPCall ();
            func.Push (self);
            func.PushObject (param0);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // UnityEngine.Events.UnityAction`1[System.Int32][UnityEngine.Events.UnityAction<int>]
    private class UnityEngine_Events_UnityAction_int_Event : LuaInterface.LuaDelegate {
        public UnityEngine_Events_UnityAction_int_Event(LuaInterface.LuaFunction func) : base (func) {}
        public UnityEngine_Events_UnityAction_int_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// UnityAction&lt;int&gt;. The int is pushed with Push, and no result is read.
        /// </summary>
        public void Call(int param0) {
            func.BeginPCall ();
            func.Push (param0);
            func.PCall ();
            func.EndPCall ();
        }
        public void CallWithSelf(int param0) {
            func.BeginPCall ();
            func.Push (self);
            func.Push (param0);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // UnityEngine.Events.UnityAction`1[System.Single][UnityEngine.Events.UnityAction<float>]
    private class UnityEngine_Events_UnityAction_float_Event : LuaInterface.LuaDelegate {
        public UnityEngine_Events_UnityAction_float_Event(LuaInterface.LuaFunction func) : base (func) {}
        public UnityEngine_Events_UnityAction_float_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// UnityAction&lt;float&gt;. The float is pushed with Push, and no result is read.
        /// </summary>
        public void Call(float param0) {
            func.BeginPCall ();
            func.Push (param0);
            func.PCall ();
            func.EndPCall ();
        }
        public void CallWithSelf(float param0) {
            func.BeginPCall ();
            func.Push (self);
            func.Push (param0);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // UnityEngine.Events.UnityAction`1[UnityEngine.EventSystems.BaseEventData][UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>]
    private class UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_Event : LuaInterface.LuaDelegate {
        public UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_Event(LuaInterface.LuaFunction func) : base (func) {}
        public UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// UnityAction&lt;BaseEventData&gt;. The event data is pushed with PushObject.
        /// </summary>
        public void Call(UnityEngine.EventSystems.BaseEventData param0) {
            func.BeginPCall ();
            func.PushObject (param0);
            func.PCall ();
            func.EndPCall ();
        }
        public void CallWithSelf(UnityEngine.EventSystems.BaseEventData param0) {
            func.BeginPCall ();
            func.Push (self);
            func.PushObject (param0);
            func.PCall ();
            func.EndPCall ();
        }
    }
    // UnityEngine.Events.UnityAction`1[System.Boolean][UnityEngine.Events.UnityAction<bool>]
    private class UnityEngine_Events_UnityAction_bool_Event : LuaInterface.LuaDelegate {
        public UnityEngine_Events_UnityAction_bool_Event(LuaInterface.LuaFunction func) : base (func) {}
        public UnityEngine_Events_UnityAction_bool_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base (func, self) {}
        /// <summary>
        /// UnityAction&lt;bool&gt;. The bool is pushed with Push as the only argument.
        /// </summary>
        public void Call(bool param0) {
            func.BeginPCall ();
            func.Push (param0);
            func.PCall ();
            func.EndPCall ();
        }
        /// <summary>
        /// Lua receives (self, flag), and nothing is read back before EndPCall.
        /// </summary>
        public void CallWithSelf(bool param0) {
            func.BeginPCall ();
            func.Push (self);
            func.Push (param0);
            func.PCall ();
            func.EndPCall ();
        }
    }

}
