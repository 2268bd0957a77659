/*
 * Checks that once EventManager.Instance exists, dispatched events and sent notifications are
 * queued rather than delivered at once. Each later frame delivers at most thirty of each kind, so
 * forty take two frames.
 */
using System.Collections.Generic;
using TordeZo;
using UnityEngine;
using Xunit;

namespace VelbeRex.Tests
{
    public class EventManagerTests
    {
        class CountingMediator : Mediator
        {
            /// <summary>
            /// Counts Tick notifications. The mediator is removed at the end so notifications sent
            /// by later tests do not reach it.
            /// </summary>
            public int count;
            public CountingMediator() : base("EventManagerTests.Counter") { }
            public override IList<string> ListNotifications() { return new[] { "EventManagerTests.Tick" }; }
            public override void HandleNotification(INotification notification) { count++; }
        }

        [Fact]
        public void QueuedEventsAndNotificationsArriveOnLaterFramesThirtyAFrame()
        {
            FrameLoop.Reset();
            // Items an earlier test queued and never ran would take this test's first slots.
            EventDispatcher.ExecuteQueue(0);
            var manager = EventManager.Instance;
            FrameLoop.RunFrame();
            var mediator = new CountingMediator();
            Facade.Instance.RegisterMediator(mediator);
            var dispatcher = new EventDispatcher();
            int events = 0;
            dispatcher.AddListener("Tick", e => events++);
            for (int i = 0; i < 40; i++)
            {
                dispatcher.DispatchEvent(new TordeZo.Event("Tick"));
                Facade.Instance.SendNotification("EventManagerTests.Tick");
            }
            // Nothing is delivered while sending; delivery waits for the frame loop.
            Assert.Equal(0, events + mediator.count);
            FrameLoop.RunFrame();
            // Of forty queued of each, thirty arrive on the first frame and the remaining ten on
            // the next.
            Assert.Equal(30, events);
            Assert.Equal(30, mediator.count);
            FrameLoop.RunFrame();
            Assert.Equal(40, events);
            Assert.Equal(40, mediator.count);
            Facade.Instance.RemoveMediator(mediator.MediatorName);
        }
    }
}
