using TordeZo;
using UnityEngine;

namespace VelbeRex.CYTERIA
{
    /// <summary>
    /// 游戏面板点击类型
    /// </summary>
    public class TouchType
    {
        /// <summary>
        /// 点击
        /// </summary>
        public const string Touch = "Touch";

        /// <summary>
        /// 长按
        /// </summary>
        public const string Hold = "Hold";
    }
}
