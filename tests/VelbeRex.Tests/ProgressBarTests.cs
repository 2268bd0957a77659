/*
 * Checks how progress infos combine and how a progress bar labels the result. Merging two infos
 * into an empty total adds values, maximums, steps and step counts, and averages progress. It
 * keeps the later step name and ends with smoothing off because the second info had it off.
 */
using TordeZo;
using UnityEngine;
using Xunit;

namespace VelbeRex.Tests
{
    public class ProgressBarTests
    {
        // ProgressBar is abstract.
        class TestProgressBar : ProgressBar
        {
        }

        static ProgressUnit Unit(long value, long maxValue, float progress, bool smooth = true)
        {
            var unit = new ProgressUnit();
            unit.ProgressInfo.value = value;
            unit.ProgressInfo.maxValue = maxValue;
            unit.ProgressInfo.progress = progress;
            unit.ProgressInfo.smoothEnabled = smooth;
            return unit;
        }

        [Fact]
        public void MergeSumsValuesAndStepsAveragesProgressAndKeepsTheLastStepName()
        {
            FrameLoop.Reset();
            var total = new ProgressInfo();
            ProgressInfo a = Unit(0, 100, 0f).ProgressInfo, b = Unit(300, 300, 1f, false).ProgressInfo;
            a.maxStep = 2;
            a.step = 1;
            a.stepName = "a";
            b.maxStep = 1;
            b.stepName = "b";
            total.Merge(a);
            total.Merge(b);
            Assert.Equal((300L, 400L, 1, 3, "b"), (total.value, total.maxValue, total.step, total.maxStep, total.stepName));
            Assert.Equal(0.5f, total.progress);
            Assert.False(total.smoothEnabled);

            var bar = new GameObject("ProgressBar").AddComponent<TestProgressBar>();
            // 75% is 300 of 400, so this label follows value and maxValue rather than the averaged
            // progress of 0.5, which is the mean of 0 and 1.
            Assert.Equal("75%", bar.funcCreateLabel(total));
            Assert.Equal("[1/3] b", bar.funcCreateSubLabel(total));
        }
    }
}
