using UnityEngine.EventSystems;

namespace VelbeRex.CYTERIA
{
    /// <summary>
    /// 提示信息: one registered tooltip, built by TooltipManager.Register and sent to
    /// TooltipMediator as the body of TooltipNoti.SetTooltipData.
    /// </summary>
    public class TooltipItem
    {
        /// <summary>
        /// 触发对象: the pressed element; TooltipMediator places the panel by its RectTransform
        /// </summary>
        public IPointerDownHandler target;

        /// <summary>
        /// 提示文字
        /// </summary>
        public string message;

        /// <summary>
        /// 显示方向: Direction.Auto or a side (Direction.Top, Left, Right, Bottom)
        /// </summary>
        public string direction = Direction.Auto;

        /// <summary>
        /// 面板宽度
        /// </summary>
        public float width = 800f;

        /// <summary>
        /// 点击类型: TouchType.Touch (closed by its button) or TouchType.Hold (closed on release)
        /// </summary>
        public string touchType = TouchType.Hold;
    }
}
