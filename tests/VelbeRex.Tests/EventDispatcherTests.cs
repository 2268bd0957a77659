/*
 * Checks that an EventDispatcher matches event names without regard to case and calls listeners in
 * the order they were added. It also checks that removing one delegate stops only that listener,
 * and that RemoveListener with just a name stops every listener of that name.
 */
using System.Collections.Generic;
using TordeZo;
using Xunit;

namespace VelbeRex.Tests
{
    public class EventDispatcherTests
    {
        // Once EventManager has started the queue, events wait for it; draining at once keeps each
        // dispatch apart.
        static void Dispatch(EventDispatcher dispatcher, IEvent evt)
        {
            dispatcher.DispatchEvent(evt);
            EventDispatcher.ExecuteQueue(0);
        }

        [Fact]
        public void ListenersAreCalledInOrderAndRemoved()
        {
            var dispatcher = new EventDispatcher();
            var calls = new List<string>();
            EventListener.Delegate first = e => calls.Add("first:" + e.Params);
            EventListener.Delegate second = e => calls.Add("second:" + e.Params);
            dispatcher.AddListener("OnChange", first);
            dispatcher.AddListener("onchange", second);

            // "ONCHANGE" reaches both listeners, though they were added as "OnChange" and
            // "onchange".
            Dispatch(dispatcher, new Event("ONCHANGE", 1));
            dispatcher.RemoveListener("OnChange", first);
            Dispatch(dispatcher, new Event("OnChange", 2));
            dispatcher.RemoveListener("OnChange");
            Dispatch(dispatcher, new Event("OnChange", 3));

            // Event 2 reaches only the second listener, and event 3 reaches nobody.
            Assert.Equal(new[] { "first:1", "second:1", "second:2" }, calls);
        }
    }
}
