/*
 * Checks that DebugEx, set to Warning, drops plain logs and writes warnings and errors to the
 * redirected console. Output is read only after frames have run on FrameLoop.
 */
using System;
using System.IO;
using TordeZo;
using UnityEngine;
using Xunit;

namespace VelbeRex.Tests
{
    public class DebugExTests
    {
        [Fact]
        public void DebugExLogsAtAndAboveItsLevelOnly()
        {
            FrameLoop.Reset();
            var output = new StringWriter();
            // Console writers and the debug level are process-wide, so they are saved here and
            // restored in finally for later tests.
            TextWriter stdout = Console.Out, stderr = Console.Error;
            var level = DebugEx.debugLevel;
            Console.SetOut(output);
            Console.SetError(output);
            try
            {
                DebugEx.debugLevel = DebugEx.DebugLevel.Warning;
                DebugEx.Log("plain {0}", 1);
                DebugEx.LogWarning("careful {0}", 2);
                // Frames run between messages so that each message's output has its chance to be
                // written before the next is logged.
                for (int i = 0; i < 30; i++) FrameLoop.RunFrame();
                DebugEx.LogError("broken {0}", 3);
                for (int i = 0; i < 30; i++) FrameLoop.RunFrame();
                // A batch waiting out its pause is kept while the timer starts the next flush.
                DebugEx.LogWarning("paused {0}", 4);
                // A bare number, not a format string, is still written as its text.
                DebugEx.LogError(31415);
                // Sixty frames let both the paused batch and the next flush finish before the
                // output is read.
                for (int i = 0; i < 60; i++) FrameLoop.RunFrame();
            }
            finally
            {
                DebugEx.debugLevel = level;
                Console.SetOut(stdout);
                Console.SetError(stderr);
            }
            string text = output.ToString();
            Assert.DoesNotContain("plain 1", text);
            Assert.Contains("careful 2", text);
            Assert.Contains("broken 3", text);
            Assert.Contains("paused 4", text);
            Assert.Contains("31415", text);
        }
    }
}
