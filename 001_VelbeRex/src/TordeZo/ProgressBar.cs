/*
 * Drives a Unity Slider from a set of progress units. Each frame it merges the units' ProgressInfo
 * and moves the bar toward the combined progress. Every fifth frame it refreshes the two text
 * labels and, once the bar is full, marks itself done, drops the units and dispatches OnComplete.
 * AddProgressUnit restarts updates and RemoveProgressUnit detaches a unit, each raising its own
 * event. The label formats are replaceable delegates.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace TordeZo
{
    /// <summary>
    /// 事件
    /// </summary>
    public class ProgressEvent
    {
        /// <summary>
        /// 添加进度单位
        /// </summary>
        public const string OnAddProgressUnit = "OnAddProgressUnit";

        /// <summary>
        /// 移除进度单位
        /// </summary>
        public const string OnRemoveProgressUnit = "OnRemoveProgressUnit";

        /// <summary>
        /// 完成
        /// </summary>
        public const string OnComplete = "OnComplete";
    }

    /// <summary>
    /// 进度条
    /// </summary>
    [RequireComponent(typeof(Slider))]
    public abstract class ProgressBar : BaseMono, IProgressBar
    {
        /// <summary>
        /// 进度单位集合
        /// </summary>
        protected IList<IProgressUnit> progressUnits;

        /// <summary>
        /// 进度信息
        /// </summary>
        protected ProgressInfo progressInfo = new ProgressInfo();

        /// <summary>
        /// 进度条组件
        /// </summary>
        protected Slider progressBar;

        /// <summary>
        /// 进度标签控件
        /// </summary>
        protected Text progressLabel;

        /// <summary>
        /// 步骤标签控件
        /// </summary>
        protected Text progressSubLabel;

        /// <summary>
        /// 进度完毕
        /// </summary>
        protected bool isDone = true;

        /// <summary>
        /// 进度步长
        /// </summary>
        protected const float ProgressStep = 5f;

        /// <summary>
        /// 进度
        /// </summary>
        protected float progress;

        /// <summary>
        /// 进度文本
        /// </summary>
        protected string progressText;

        /// <summary>
        /// 进度条控件显示进度文本方法
        /// </summary>
        public Func<ProgressInfo, string> funcCreateLabel = (pInfo) =>
        {
            // Percent is floored to tenths: value 1 of maxValue 3 gives floor(333.33) = 333, shown
            // as 33.3%. A value of 0 out of 0 gives NaN and an empty string, which leaves the
            // label unchanged.
            var percent = Mathf.Floor((float)pInfo.value / pInfo.maxValue * 1000f);
            return !float.IsNaN(percent) ? string.Format("{0}%", percent / 10f) : string.Empty;
        };

        /// <summary>
        /// 步骤控件显示进度文本方法
        /// </summary>
        public Func<ProgressInfo, string> funcCreateSubLabel = (pInfo) =>
        {
            // Shown only while step is below maxStep, for example "[2/5] " followed by the step
            // name. At or past the last step the sub-label keeps its previous text.
            return pInfo.step < pInfo.maxStep ? string.Format("[{0}/{1}] {2}", pInfo.step, pInfo.maxStep, pInfo.stepName) : string.Empty;
        };

        /// <summary>
        /// 构造函数
        /// </summary>
        protected ProgressBar()
        {
            progressUnits = new List<IProgressUnit>();
        }

        /// <summary>
        /// 开启激活时
        /// </summary>
        protected override void Start()
        {
            base.Start();
            progressBar = GetComponent<Slider>();
            Transform target = null;
            // FindChild looks for children by name. Each label is optional and stays null when the
            // child is absent.
            target = progressBar.transform.FindChild("Label");
            if (target && target.gameObject != null)
            {
                progressLabel = target.GetComponent<Text>();
            }
            target = progressBar.transform.FindChild("SubLabel");
            if (target && target.gameObject != null)
            {
                progressSubLabel = target.GetComponent<Text>();
            }
            // A 0 to 1 range lets the computed progress fraction go straight into the slider
            // value.
            progressBar.maxValue = 1;
            progressBar.minValue = 0;
            UpdateLabelText();
            UpdateSubLabelText();
        }

        /// <summary>
        /// 帧
        /// </summary>
        public virtual void Update()
        {
            // isDone starts true, so nothing happens until AddProgressUnit clears it.
            if (IsDone())
            {
                return;
            }

            // Removing every unit leaves the bar frozen at its last value without completing.
            int count = progressUnits.Count;
            if (count == 0)
            {
                return;
            }

            // The merged info is rebuilt from scratch each frame, so removed units and changed
            // totals are reflected.
            progressInfo.Reset();
            for (int i = 0; i < count; i++)
            {
                progressInfo.Merge(progressUnits[i].ProgressInfo);
            }

            // With no total to divide by, neither the bar nor the labels move.
            if (progressInfo.maxValue == 0)
            {
                return;
            }
            
            // When smoothing is on for all units and the merged progress is ahead of the bar, the
            // bar advances at most 5 per second: at a deltaTime of 0.02 it moves from 0.3 to 0.4
            // toward a target of 0.8. Otherwise it jumps to value over maxValue, which may also
            // move it backwards.
            progress = progressInfo.progress > progress && progressInfo.smoothEnabled ? Mathf.Min(progressInfo.progress, progress + ProgressStep * Time.deltaTime) : (float)progressInfo.value / progressInfo.maxValue;
            if (progress >= 1)
            {
                progress = 1;
            }

            progressBar.value = progress;

            // Labels and the completion check run only on frames divisible by 5, so OnComplete can
            // arrive up to four frames after the bar fills.
            if (Time.frameCount % 5 != 0)
            {
                return;
            }

            UpdateLabelText();
            UpdateSubLabelText();
            if (progress >= 1)
            {
                Done();
            }
        }

        /// <summary>
        /// 释放时
        /// </summary>
        protected override void OnDestroy()
        {
            progressUnits.Clear();
            progressBar = null;
            progressLabel = null;
            progressSubLabel = null;
            base.OnDestroy();
        }

        /// <summary>
        /// 更新标签文本
        /// </summary>
        public void UpdateLabelText()
        {
            if (progressLabel && funcCreateLabel != null)
            {
                progressText = funcCreateLabel(progressInfo);
                if (!string.IsNullOrEmpty(progressText))
                {
                    // The text goes through LanguageManager's DealArabic, together with the target
                    // label, before it is displayed.
                    progressLabel.text = Singleton<LanguageManager>.Instance.DealArabic(progressText, progressLabel);
                }
            }
        }

        /// <summary>
        /// 更新子标签文本
        /// </summary>
        public void UpdateSubLabelText()
        {
            if (progressSubLabel && funcCreateSubLabel != null)
            {
                // progressText is shared by both label updates and holds whichever text was built
                // last.
                progressText = funcCreateSubLabel(progressInfo);
                if (!string.IsNullOrEmpty(progressText))
                {
                    progressSubLabel.text = Singleton<LanguageManager>.Instance.DealArabic(progressText, progressSubLabel);
                }
            }
        }

        /// <summary>
        /// 完毕时
        /// </summary>
        private void Done()
        {
            isDone = true;
            progress = 1;
            // Clearing the units here means a new run needs fresh AddProgressUnit calls.
            progressUnits.Clear();
            progressInfo.Reset();
            DispatchEvent(new Event(ProgressEvent.OnComplete, null, this));
        }

        /// <summary>
        /// 添加进度单位
        /// </summary>
        /// <param name="progressUnit"></param>
        public void AddProgressUnit(IProgressUnit progressUnit)
        {
            // isDone is cleared even when the unit is already present, so adding it again restarts
            // updates without raising OnAddProgressUnit.
            isDone = false;
            if (!progressUnits.Contains(progressUnit))
            {
                progressUnits.Add(progressUnit);
                DispatchEvent(new Event(ProgressEvent.OnAddProgressUnit, progressUnit, this));
            }
        }

        /// <summary>
        /// 移除进度单位
        /// </summary>
        /// <param name="progressUnit"></param>
        public void RemoveProgressUnit(IProgressUnit progressUnit)
        {
            if (progressUnits.Contains(progressUnit))
            {
                progressUnits.Remove(progressUnit);
                DispatchEvent(new Event(ProgressEvent.OnRemoveProgressUnit, progressUnit, this));
            }
        }

        /// <summary>
        /// 是否完成
        /// </summary>
        /// <returns></returns>
        public bool IsDone()
        {
            return isDone;
        }
    }
}
