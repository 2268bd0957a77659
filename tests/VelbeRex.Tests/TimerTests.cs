/*
 * Checks TimerManager timers and CoroutineProvider.CallLater against a FrameLoop stepped in fixed
 * 0.01 s frames. Each test resets the FrameLoop first, then runs set stretches of time and checks
 * counts that follow from the intervals, repeat counts and delays.
 */
using System;
using System.Collections.Generic;
using TordeZo;
using UnityEngine;
using Xunit;

namespace VelbeRex.Tests
{
    public class TimerTests
    {
        /// <summary>
        /// Runs 0.01 s frames until the time is reached. The 1e-4 slack keeps float drift in t from
        /// adding a frame, so 0.5 s runs 50 frames.
        /// </summary>
        static void Run(float seconds)
        {
            for (float t = 0; t < seconds - 1e-4f; t += 0.01f) FrameLoop.RunFrame(0.01f);
        }

        [Fact]
        public void TimersFireAtTheirIntervalPauseResumeAndStop()
        {
            FrameLoop.Reset();
            var timers = TimerManager.Instance;
            int fired = 0, scaled = 0;
            // Two timers from two methods of one object (the lambdas' shared closure).
            var fast = timers.CreateTimer(new ScalableClock { timeScale = 2f }, (now, last) => scaled++, 0.2f);
            // Limited to four firings: three in the first half second, none while stopped, and the
            // fourth after resume. After that the manager no longer holds it.
            var timer = timers.CreateTimer((now, last) => fired++, 0.2f, 4);
            timers.AddTimer(timer);
            Run(0.5f);
            Assert.Equal(3, fired);
            timers.StopTimerEvent(timer);
            Run(0.5f);
            Assert.Equal(3, fired);
            timers.ResumeTimerEvent(timer);
            Run(1f);
            Assert.Equal(4, fired);
            Assert.False(timers.HasTimer(timer));

            timers.AddTimer(fast);
            Run(1f);
            // A timeScale of 2 lets the 0.2 s interval pass in about 0.1 s of frames, so a second
            // gives about ten firings.
            Assert.InRange(scaled, 8, 10);
            timers.RemoveTimer(fast);
            // The 0.1 s lets any firing already due go through before the count is taken; after
            // that the count must stay fixed.
            Run(0.1f);
            int stopped = scaled;
            Run(1f);
            Assert.Equal(stopped, scaled);

            // Made again without a clock, a timer runs on the playing clock.
            Action<double, double> count = (now, last) => fired++;
            timers.CreateTimer(new ScalableClock(), count, 0.2f, 2);
            // Only this timer is added. With a repeat count of 2 at 0.2 s, half a second takes
            // fired from 4 to 6.
            timers.AddTimer(timers.CreateTimer(null, count, 0.2f, 2));
            Run(0.5f);
            Assert.Equal(6, fired);
        }

        [Fact]
        public void CallLaterRunsAfterItsDelayUnlessCancelled()
        {
            FrameLoop.Reset();
            var calls = new List<string>();
            var provider = CoroutineProvider.Instance;
            int first = provider.CallLater(() => calls.Add("first"), 0.3f);
            int second = provider.CallLater(() => calls.Add("second"), 0.3f);
            Assert.NotEqual(0, first);
            provider.CancelCallLater(second);
            // Cancelling an id that was never handed out has no effect.
            provider.CancelCallLater(12345);
            Run(0.25f);
            Assert.Empty(calls);
            // 0.25 s falls short of the 0.3 s delay. The extra 0.1 s passes it, and only the call
            // that was not cancelled has run.
            Run(0.1f);
            Assert.Equal(new[] { "first" }, calls);
        }
    }
}
