using System;
using LuaInterface;
using Xunit;

namespace VelbeRex.Tests
{
    public class LuaRuntimeTests
    {
        public class Base
        {
            public string Hello() => "hello";
        }

        public class Item : Base
        {
            public int Count;
        }

        // Registered the way the generated wraps register a type, with their callback shape.
        static void Register(LuaState state)
        {
            state.BeginModule(null);
            state.BeginModule("Test");
            state.BeginClass(typeof(Item), typeof(Base));
            state.RegFunction("New", L => Guard(L, () => { ToLua.CheckArgsCount(L, 0); ToLua.PushObject(L, new Item()); return 1; }));
            state.RegFunction("Add", L => Guard(L, () =>
            {
                ToLua.CheckArgsCount(L, 2);
                Item item = (Item)ToLua.CheckObject<Item>(L, 1);
                item.Count += (int)LuaDLL.luaL_checknumber(L, 2);
                LuaDLL.lua_pushinteger(L, item.Count);
                return 1;
            }));
            state.RegFunction("__tostring", ToLua.op_ToString);
            state.RegVar("Self", L => Guard(L, () => { ToLua.PushObject(L, ToLua.ToObject(L, 1)); return 1; }), null);
            state.RegVar("Count", L => Guard(L, () => { LuaDLL.lua_pushinteger(L, ((Item)ToLua.ToObject(L, 1)).Count); return 1; }),
                L => Guard(L, () => { ((Item)ToLua.ToObject(L, 1)).Count = (int)LuaDLL.tolua_checkint64(L, 2); return 0; }));
            state.EndClass();
            state.BeginClass(typeof(Base), null);
            state.RegFunction("Hello", L => Guard(L, () => { LuaDLL.lua_pushstring(L, ((Base)ToLua.CheckObject<Base>(L, 1)).Hello()); return 1; }));
            state.EndClass();
            state.EndModule();
            state.EndModule();
        }

        static int Guard(IntPtr L, Func<int> body)
        {
            try
            {
                return body();
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        [Fact]
        public void CSharpCallsALuaFunctionByDottedNameAndReadsItsResults()
        {
            using (var state = new LuaState())
            {
                state.DoString("Calc = {} function Calc.Sum(a, b, name) return a + b, 'hi ' .. name, a > b end");
                LuaFunction sum = state.GetFunction("Calc.Sum");
                Assert.Same(sum, state.GetFunction("Calc.Sum"));
                Assert.Null(state.GetFunction("Calc.Missing"));
                sum.BeginPCall();
                sum.Push(2);
                sum.Push(3.5);
                sum.Push("Ann");
                sum.PCall();
                Assert.Equal(5.5, sum.CheckNumber());
                Assert.Equal("hi Ann", sum.CheckString());
                Assert.False(sum.CheckBoolean());
                sum.EndPCall();
                state.DoString("function Fail(x) error('bad ' .. x) end");
                Assert.Contains("bad 7", Assert.Throws<LuaException>(() => state.GetFunction("Fail").Call(7)).Message);
            }
        }

        [Fact]
        public void WrappedClassesKeepTheErrorRulesTheWrapsRestOn()
        {
            using (var state = new LuaState())
            {
                Register(state);
                state.DoString(@"
                    local item = Test.Item.New()
                    assert(item:Add(2) == 2)
                    item.Count = 5
                    assert(item.Count == 5)
                    local ok, err = pcall(function() item.Self = 1 end)
                    assert(not ok and err:find('read%-only'), err)
                    for i = 1, 2 do
                        ok, err = pcall(item.Add, item)
                        assert(not ok and err:find('arguments'), err)
                    end
                    assert(item.Self == item and rawequal(item.Self, item))
                    assert(item:Hello() == 'hello')
                    Done = true", "test.lua");
                state.DoString("assert(Done and pcall(Test.Item.New, 1) == false)");
            }
        }
    }
}
