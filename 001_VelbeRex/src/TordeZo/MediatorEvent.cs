namespace TordeZo
{
    /// <summary>
    /// 事件
    /// </summary>
    public class MediatorEvent
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public const string OnInit = "OnInit";

        /// <summary>
        /// 隐藏
        /// </summary>
        public const string OnDisable = "OnDisable";

        /// <summary>
        /// 释放时
        /// </summary>
        public const string OnDestroy = "OnDestroy";

        /// <summary>
        /// 开始状态改变
        /// </summary>
        public const string OnStateChangeStart = "OnStateChangeStart";

        /// <summary>
        /// 状态改变完成
        /// </summary>
        public const string OnStateChangeComplete = "OnStateChangeComplete";
    }
}
