// Replaces tolua#'s LuaState (tolua# is not here) and hands on to KeraLua (Lua 5.4): state, module/class registration, object map, print to the console.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    /// <summary>
    /// A Lua 5.4 state in which a Lua prelude builds the class tables. A pushed C# object becomes a
    /// 4-byte userdata holding an id into a C# map. A weak-valued table keeps one userdata per
    /// object. The object leaves the map when Lua collects that userdata.
    /// </summary>
    public class LuaState : IDisposable
    {
        // Lua side of the runtime: every C# function is wrapped by a closure that turns the error
        // marker returned by C# into error(msg, 2); class tables index through functions, getters,
        // then the base chain.
        const string Prelude = @"
local M = {}
local error, select, rawget, rawset, getmetatable, setmetatable, type, tostring =
    error, select, rawget, rawset, getmetatable, setmetatable, type, tostring
local function pass(...)
    if (...) == M then error(select(2, ...), 2) end
    return ...
end
local function wrap(cf) return function(...) return pass(cf(...)) end end
local function index(obj, key)
    local cls = getmetatable(obj)
    while cls do
        local v = rawget(cls, key)
        if v ~= nil then return v end
        local g = rawget(cls, '.get')[key]
        if g then return g(obj) end
        cls = rawget(cls, '.base')
    end
    return nil
end
local function newindex(obj, key, value)
    local cls = getmetatable(obj)
    while cls do
        local s = rawget(cls, '.set')[key]
        if s then return s(obj, value) end
        if rawget(cls, '.get')[key] or rawget(cls, key) ~= nil then
            error(""field or property '"" .. tostring(key) .. ""' is read-only"", 2)
        end
        cls = rawget(cls, '.base')
    end
    if type(obj) == 'table' then rawset(obj, key, value)
    else error(""field or property '"" .. tostring(key) .. ""' does not exist"", 2) end
end
local function newclass(name, gc)
    local t = { ['.get'] = {}, ['.set'] = {}, ['.name'] = name, __index = index, __newindex = newindex, __gc = gc }
    return setmetatable(t, t)
end
return M, wrap, newclass, setmetatable({}, { __mode = 'v' })";

        static readonly Dictionary<IntPtr, LuaState> States = new Dictionary<IntPtr, LuaState>();

        internal Lua L;
        internal int markerRef, wrapRef, newClassRef, objectsRef;
        readonly List<Delegate> _keep = new List<Delegate>();
        readonly Dictionary<IntPtr, LuaFunction> _functions = new Dictionary<IntPtr, LuaFunction>();
        readonly Dictionary<IntPtr, LuaTable> _tables = new Dictionary<IntPtr, LuaTable>();
        readonly Dictionary<Type, int> _metas = new Dictionary<Type, int>();
        readonly Dictionary<Type, int> _metaCache = new Dictionary<Type, int>();
        readonly Dictionary<int, object> _objects = new Dictionary<int, object>();
        readonly Dictionary<object, int> _ids = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        int _nextId = 1, _objectMeta, _delegateMeta;
        readonly KeraLua.LuaFunction _gc;
        readonly Stack<int> _pushed = new Stack<int>();   // how many tables each Begin* left on the stack

        public LuaState()
        {
            L = new Lua();
            L.Encoding = Encoding.UTF8;
            L.OpenLibs();
            lock (States) States[L.Handle] = this;
            _gc = Collect;
            if (L.LoadString(Prelude, "LuaState.prelude") != LuaStatus.OK || L.PCall(0, 4, 0) != LuaStatus.OK)
            {
                throw PopError();
            }
            objectsRef = L.Ref(LuaRegistry.Index);
            newClassRef = L.Ref(LuaRegistry.Index);
            wrapRef = L.Ref(LuaRegistry.Index);
            markerRef = L.Ref(LuaRegistry.Index);
            _objectMeta = NewClass("object");
            L.PushString("__tostring");
            PushWrapped(ToLua.op_ToString);
            L.RawSet(-3);
            L.Pop(1);
            _delegateMeta = NewClass("delegate");
            L.PushString("__call");
            PushWrapped(ToLua.CallDelegate);
            L.RawSet(-3);
            L.Pop(1);
            PushWrapped(Print);
            L.SetGlobal("print");
        }

        // tolua#'s print goes to the log: here to the console, the values through tostring, tab-separated.
        static int Print(IntPtr ptr)
        {
            Lua l = Lua.FromIntPtr(ptr);
            var parts = new string[l.GetTop()];
            for (int i = 0; i < parts.Length; i++) parts[i] = l.ToString(i + 1, true);
            Console.WriteLine(string.Join("\t", parts));
            return 0;
        }

        /// <summary>The LuaState of a state or of one of its coroutines.</summary>
        public static LuaState Get(IntPtr ptr)
        {
            LuaState state;
            lock (States)
            {
                if (States.TryGetValue(ptr, out state)) return state;
                Lua main = Lua.FromIntPtr(ptr)?.MainThread;
                return main != null && States.TryGetValue(main.Handle, out state) ? state : null;
            }
        }

        public IntPtr Handle => L.Handle;

        /// <summary>
        /// Start does nothing in this stub, unlike tolua#, whose Start loads its base Lua
        /// libraries.
        /// </summary>
        public void Start() { }

        /// <summary>Runs a chunk; a Lua error becomes a LuaException.</summary>
        public void DoString(string chunk, string chunkName = "LuaState.cs")
        {
            int top = L.GetTop();
            if (L.LoadString(chunk, chunkName) != LuaStatus.OK || L.PCall(0, 0, 0) != LuaStatus.OK)
            {
                LuaException e = PopError();
                L.SetTop(top);
                throw e;
            }
        }

        /// <summary>The function at a dotted name such as "Socket.Receive", or null; the same Lua
        /// function always gives the same LuaFunction.</summary>
        public LuaFunction GetFunction(string name)
        {
            string[] parts = name.Split('.');
            L.GetGlobal(parts[0]);
            for (int i = 1; i < parts.Length && L.IsTable(-1); i++)
            {
                L.PushString(parts[i]);
                L.RawGet(-2);
                L.Remove(-2);
            }
            if (!L.IsFunction(-1))
            {
                L.Pop(1);
                return null;
            }
            return ToLuaFunction(L);
        }

        // ---- registration (tables being filled stay on the stack, like braces) ----

        public void BeginModule(string name)
        {
            if (name == null)
            {
                L.PushGlobalTable();
            }
            else
            {
                L.PushString(name);
                L.RawGet(-2);
                if (!L.IsTable(-1))
                {
                    L.Pop(1);
                    L.NewTable();
                    L.PushString(name);
                    L.PushCopy(-2);
                    L.RawSet(-4);
                }
            }
            _pushed.Push(1);
        }

        public void EndModule() => L.Pop(_pushed.Pop());

        public void BeginClass(Type t, Type baseType, string name = null)
        {
            name = name ?? t.Name;
            int meta = GetMeta(t, name);
            _metaCache.Clear();
            L.RawGetInteger(LuaRegistry.Index, meta);
            L.PushString(".name");
            L.PushString(name);
            L.RawSet(-3);
            if (baseType != null)
            {
                L.PushString(".base");
                L.RawGetInteger(LuaRegistry.Index, GetMeta(baseType, baseType.Name));
                L.RawSet(-3);
            }
            L.PushString(name);
            L.PushCopy(-2);
            L.RawSet(-4);
            _pushed.Push(1);
        }

        public void EndClass() => EndModule();

        public void BeginStaticLibs(string name)
        {
            NewClass(name);
            L.PushString(name);
            L.PushCopy(-2);
            L.RawSet(-4);
            _pushed.Push(1);
        }

        public void EndStaticLibs() => EndModule();

        public void RegFunction(string name, LuaCSFunction func)
        {
            L.PushString(name);
            PushWrapped(func);
            L.RawSet(-3);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            RegAccessor(".get", name, get);
            RegAccessor(".set", name, set);
        }

        void RegAccessor(string table, string name, LuaCSFunction func)
        {
            if (func == null) return;
            L.PushString(table);
            L.RawGet(-2);
            L.PushString(name);
            PushWrapped(func);
            L.RawSet(-3);
            L.Pop(1);
        }

        public void BeginPreLoad()
        {
            L.GetGlobal("package");
            L.PushString("preload");
            L.RawGet(-2);
            L.Remove(-2);
            _pushed.Push(1);
        }

        public void AddPreLoad(string name, LuaCSFunction func, Type type) => RegFunction(name, func);

        public void EndPreLoad() => EndModule();

        /// <summary>Opens the (dotted) module a preload loader registers into, from the globals.</summary>
        public void BeginPreModule(string name)
        {
            L.PushGlobalTable();
            foreach (string part in name.Split('.'))
            {
                BeginModule(part);
                _pushed.Pop();
                L.Remove(-2);
            }
            _pushed.Push(1);
        }

        /// <summary>Closes the preload module and leaves the class table on L's stack for the loader to return.</summary>
        public void EndPreModule(IntPtr ptr, int reference)
        {
            EndModule();
            Lua.FromIntPtr(ptr).RawGetInteger(LuaRegistry.Index, reference);
        }

        public int GetMetaReference(Type t)
        {
            int meta;
            return _metas.TryGetValue(t, out meta) ? meta : 0;
        }

        // ---- helpers ----

        int GetMeta(Type t, string name)
        {
            int meta;
            if (!_metas.TryGetValue(t, out meta))
            {
                meta = _metas[t] = NewClass(name);
                L.Pop(1);
            }
            return meta;
        }

        /// <summary>Pushes a new class table (its own metatable) and returns a registry reference to it.</summary>
        int NewClass(string name)
        {
            L.RawGetInteger(LuaRegistry.Index, newClassRef);
            L.PushString(name);
            L.PushCFunction(_gc);
            if (L.PCall(2, 1, 0) != LuaStatus.OK) throw PopError();
            L.PushCopy(-1);
            return L.Ref(LuaRegistry.Index);
        }

        /// <summary>Pushes the Lua closure that calls a C# function and raises what it returns as an error.</summary>
        internal void PushWrapped(LuaCSFunction func)
        {
            KeraLua.LuaFunction native = func.Invoke;
            _keep.Add(func);
            _keep.Add(native);
            L.RawGetInteger(LuaRegistry.Index, wrapRef);
            L.PushCFunction(native);
            if (L.PCall(1, 1, 0) != LuaStatus.OK) throw PopError();
        }

        /// <summary>Takes the function on top of l's stack off it.</summary>
        internal LuaFunction ToLuaFunction(Lua l)
        {
            IntPtr pointer = l.ToPointer(-1);
            LuaFunction function;
            if (!_functions.TryGetValue(pointer, out function))
            {
                function = _functions[pointer] = new LuaFunction(l.Ref(LuaRegistry.Index), this);
            }
            else
            {
                l.Pop(1);
            }
            return function;
        }

        internal LuaTable ToLuaTable(Lua l)
        {
            IntPtr pointer = l.ToPointer(-1);
            LuaTable table;
            if (!_tables.TryGetValue(pointer, out table))
            {
                table = _tables[pointer] = new LuaTable(l.Ref(LuaRegistry.Index), this);
            }
            else
            {
                l.Pop(1);
            }
            return table;
        }

        /// <summary>Pushes a C# object as userdata: the same object always gives the same userdata.</summary>
        internal void PushUserData(Lua l, object o)
        {
            int id;
            l.RawGetInteger(LuaRegistry.Index, objectsRef);
            if (_ids.TryGetValue(o, out id))
            {
                if (l.RawGetInteger(-1, id) != LuaType.Nil)
                {
                    l.Remove(-2);
                    return;
                }
                l.Pop(1);
            }
            id = _nextId++;
            _ids[o] = id;
            _objects[id] = o;
            Marshal.WriteInt32(l.NewUserData(4), id);
            l.RawGetInteger(LuaRegistry.Index, MetaOf(o));
            l.SetMetaTable(-2);
            l.PushCopy(-1);
            l.RawSetInteger(-3, id);
            l.Remove(-2);
        }

        int MetaOf(object o)
        {
            if (o is Delegate) return _delegateMeta;
            Type type = o.GetType();
            int meta;
            if (_metaCache.TryGetValue(type, out meta)) return meta;
            meta = _objectMeta;
            for (Type t = type; t != null; t = t.BaseType)
            {
                if (_metas.TryGetValue(t, out meta)) break;
                meta = _objectMeta;
            }
            return _metaCache[type] = meta;
        }

        internal bool TryGetObject(Lua l, int index, out object o)
        {
            o = null;
            if (l.Type(index) != LuaType.UserData || l.RawLen(index) != 4) return false;
            return _objects.TryGetValue(Marshal.ReadInt32(l.ToUserData(index)), out o);
        }

        int Collect(IntPtr ptr)
        {
            try
            {
                Lua l = Lua.FromIntPtr(ptr);
                if (l.Type(1) != LuaType.UserData || l.RawLen(1) != 4) return 0;
                int id = Marshal.ReadInt32(l.ToUserData(1));
                object o;
                if (_objects.TryGetValue(id, out o))
                {
                    _objects.Remove(id);
                    int current;
                    if (_ids.TryGetValue(o, out current) && current == id) _ids.Remove(o);
                }
            }
            catch (Exception)
            {
            }
            return 0;
        }

        internal LuaException PopError()
        {
            string message = L.ToString(-1, false) ?? "error object is a " + L.TypeName(-1);
            L.Pop(1);
            return new LuaException(message);
        }

        public void Dispose()
        {
            if (L == null) return;
            lock (States) States.Remove(L.Handle);
            L.Close();
            L = null;
            _functions.Clear();
            _tables.Clear();
            _objects.Clear();
            _ids.Clear();
            _keep.Clear();
        }
    }

    public class LuaException : Exception
    {
        public LuaException(string message) : base(message) { }
    }
}
