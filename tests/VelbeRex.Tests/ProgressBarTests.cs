using TordeZo;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace VelbeRex.Tests
{
    public class ProgressBarTests
    {
        // ProgressBar is abstract and the game's LoadingProgressBar is not in the build yet.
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
        public void UnitsAddUpIntoTheTotalAndComplete()
        {
            FrameLoop.Reset();
            var events = EventManager.Instance;
            var go = new GameObject("ProgressBar");
            var label = new GameObject("Label").AddComponent<Text>();
            label.transform.SetParent(go.transform);
            var bar = go.AddComponent<TestProgressBar>();
            int completed = 0;
            bar.AddListener(ProgressEvent.OnComplete, e => completed++);
            FrameLoop.RunFrame();

            ProgressUnit a = Unit(100, 300, 1f / 3, false), b = Unit(100, 100, 1f);
            bar.AddProgressUnit(a);
            bar.AddProgressUnit(b);
            for (int i = 0; i < 5; i++)
            {
                FrameLoop.RunFrame();
            }
            Assert.Equal(0.5f, go.GetComponent<Slider>().value);
            Assert.Equal("50%", label.text);
            Assert.False(bar.IsDone());

            a.ProgressInfo.value = 300;
            for (int i = 0; i < 10 && completed == 0; i++)
            {
                FrameLoop.RunFrame();
            }
            Assert.True(bar.IsDone());
            Assert.Equal(1, completed);
            Assert.Equal(1f, go.GetComponent<Slider>().value);
            Assert.Equal("100%", label.text);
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
            Assert.Equal("75%", bar.funcCreateLabel(total));
            Assert.Equal("[1/3] b", bar.funcCreateSubLabel(total));
        }
    }
}
