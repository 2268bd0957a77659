namespace TordeZo
{
    /// <summary>
    /// 进度信息
    /// </summary>
    public class ProgressInfo
    {
        /// <summary>
        /// 最大进度值
        /// </summary>
        public long maxValue;

        /// <summary>
        /// 当前进度值
        /// </summary>
        public long value;

        /// <summary>
        /// 最大步骤数
        /// </summary>
        public int maxStep;

        /// <summary>
        /// 当前步骤
        /// </summary>
        public int step;

        /// <summary>
        /// 进度百分比，0~1
        /// </summary>
        public float progress;

        /// <summary>
        /// 步骤名
        /// </summary>
        public string stepName;

        /// <summary>
        /// 是否平滑显示
        /// </summary>
        public bool smoothEnabled = true;

        /// <summary>
        /// 合并次数
        /// </summary>
        private int _mergeCount;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ProgressInfo()
        {
            Reset();
        }

        /// <summary>
        /// 重置
        /// </summary>
        public void Reset()
        {
            maxValue = value = 0;
            maxStep = step = 0;
            progress = 0f;
            stepName = string.Empty;
            smoothEnabled = true;
            _mergeCount = 0;
        }

        /// <summary>
        /// 合并
        /// </summary>
        /// <param name="info"></param>
        public void Merge(ProgressInfo info)
        {
            // The first merge into an empty total does not count, so the running average of
            // progress is weighted by units merged so far.
            if (this.maxValue > 0)
            {
                _mergeCount ++;
            }
            this.maxValue += info.maxValue;
            this.value += info.value;
            this.maxStep += info.maxStep;
            this.step += info.step;
            // The step name shown is always that of the last unit merged.
            this.stepName = info.stepName;
            // Plain average of unit fractions: merging 0.5 then 1.0 gives 0.75, regardless of each
            // unit's maxValue.
            this.progress = (this.progress * _mergeCount + info.progress) / (_mergeCount + 1);
            // One unit without smoothing turns smoothing off for the whole merged total until the
            // next Reset.
            this.smoothEnabled = this.smoothEnabled && info.smoothEnabled;
        }
    }
}
