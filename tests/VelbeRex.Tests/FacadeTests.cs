/*
 * Checks that a notification sent through Facade runs the macro command registered for it, with
 * sub-commands in the order they were added. It then reaches each mediator that lists it, in
 * registration order. Registering a mediator name twice leaves one mediator under that name, and
 * removal calls OnRemove, after which the mediator receives nothing.
 */
using System.Collections.Generic;
using TordeZo;
using Xunit;

namespace VelbeRex.Tests
{
    public class FacadeTests
    {
        /// <summary>
        /// Static, so the nested command classes, which the Facade builds from their types, can
        /// write to it; it is cleared at the start of the test.
        /// </summary>
        static readonly List<string> log = new List<string>();

        class StepCommand : SimpleCommand
        {
            public override void Execute(INotification notification) { log.Add("step:" + notification.body); }
        }

        class OtherStepCommand : SimpleCommand
        {
            public override void Execute(INotification notification) { log.Add("other:" + notification.body); }
        }

        class BothStepsCommand : MacroCommand
        {
            protected override void InitializeMacroCommand()
            {
                AddSubCommand(typeof(StepCommand));
                AddSubCommand(typeof(OtherStepCommand));
            }
        }

        class ListeningMediator : Mediator
        {
            public ListeningMediator(string name) : base(name) { }
            public override IList<string> ListNotifications() { return new[] { "FacadeTests.Go" }; }
            public override void HandleNotification(INotification notification) { log.Add(MediatorName + ":" + notification.body); }
            public override void OnRemove() { log.Add(MediatorName + " removed"); }
        }

        // Once EventManager has started the observer queue, notifications wait for it; draining
        // at once keeps the order checkable.
        static void Send(string name, object body)
        {
            Facade.Instance.SendNotification(name, body);
            Observer.ExecuteQueue(0);
        }

        [Fact]
        public void NotificationsRunCommandsAndReachMediators()
        {
            log.Clear();
            var facade = Facade.Instance;
            facade.RegisterCommand("FacadeTests.Go", typeof(BothStepsCommand));
            facade.RegisterMediator(new ListeningMediator("FacadeTests.A"));
            facade.RegisterMediator(new ListeningMediator("FacadeTests.B"));
            // A second mediator named A. The log shows A handling each send once and being removed
            // once, so one mediator is held under the name.
            facade.RegisterMediator(new ListeningMediator("FacadeTests.A"));

            Send("FacadeTests.Go", 1);
            facade.RemoveMediator("FacadeTests.A");
            Send("FacadeTests.Go", 2);
            facade.RemoveMediator("FacadeTests.B");

            // Commands log before mediators hear the notification, and after A's removal the
            // second send reaches only B.
            Assert.Equal(new[] { "step:1", "other:1", "FacadeTests.A:1", "FacadeTests.B:1", "FacadeTests.A removed", "step:2", "other:2", "FacadeTests.B:2", "FacadeTests.B removed" }, log);
        }
    }
}
