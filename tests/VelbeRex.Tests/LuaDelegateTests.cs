/*
 * Turns named Lua functions into typed C# delegates through DelegateTraits and calls each one,
 * checking that arguments reach Lua and results come back converted to the delegate's return type.
 * The Lua table D holds both the functions and a call log. Delegates that return nothing are
 * checked through that log, read back at the end with a plain protected call to D.count.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using DG.Tweening.Core;
using LuaInterface;
using TordeZo;
using UnityEngine.Events;
using Xunit;

namespace VelbeRex.Tests
{
    public class LuaDelegateTests
    {
        [Fact]
        public void LuaFunctionsBecomeDelegatesThatPassArgumentsAndResults()
        {
            DelegateFactory.Init();
            using (var state = new LuaState())
            {
                state.DoString(@"
                    D = { calls = {} }
                    function D.action() D.calls[#D.calls + 1] = 'action' end
                    function D.even(n) return n % 2 == 0 end
                    function D.compare(a, b) return b - a end
                    function D.onData(d) D.calls[#D.calls + 1] = tostring(d) end
                    function D.done() D.calls[#D.calls + 1] = 'done' end
                    D.value = 1.5
                    function D.get() return D.value end
                    function D.set(v) D.value = v * 2 end
                    function D.count() return #D.calls end");
                // Looks a function up by its dotted path under D and wraps it as delegate type T;
                // the cast throws if Create hands back a delegate of another type.
                T Make<T>(string name) where T : Delegate
                {
                    return (T)DelegateTraits<T>.Create(state.GetFunction("D." + name));
                }

                Make<Action>("action")();
                Assert.True(Make<Predicate<int>>("even")(4));
                Assert.False(Make<Predicate<int>>("even")(3));
                var list = new List<int> { 1, 3, 2 };
                // compare returns b - a, so a positive result puts the larger value first: sorting
                // 1, 3, 2 gives 3, 2, 1.
                list.Sort(Make<Comparison<int>>("compare"));
                Assert.Equal(new[] { 3, 2, 1 }, list);
                Make<UnityAction<IData>>("onData")(new Data());
                Make<TweenCallback>("done")();
                Assert.Equal(1.5f, Make<DOGetter<float>>("get")());
                // set stores twice its argument, so setting 4 makes the next get return 8 instead
                // of the starting 1.5.
                Make<DOSetter<float>>("set")(4f);
                Assert.Equal(8f, Make<DOGetter<float>>("get")());

                // Three entries have been logged by now: 'action', the tostring of the Data, and
                // 'done'.
                var count = state.GetFunction("D.count");
                count.BeginPCall();
                count.PCall();
                Assert.Equal(3, count.CheckNumber());
                count.EndPCall();
                // Making the same function twice as the same delegate type must return the very
                // same delegate instance.
                Assert.Same(Make<Action>("action"), Make<Action>("action"));
            }
        }
    }
}
