namespace TordeZo
{
    /// <summary>
    /// 进度单位
    /// </summary>
    public class ProgressUnit : IProgressUnit
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ProgressUnit()
        {
            // Each unit owns its own info object; ResetProgress tolerates it having been set to
            // null.
            ProgressInfo = new ProgressInfo();
        }

        /// <summary>
        /// 进度信息
        /// </summary>
        public ProgressInfo ProgressInfo
        {
            get; set;
        }

        /// <summary>
        /// 重置进度
        /// </summary>
        public void ResetProgress()
        {
            if (ProgressInfo != null)
            {
                ProgressInfo.Reset();
            }
        }
    }
}
