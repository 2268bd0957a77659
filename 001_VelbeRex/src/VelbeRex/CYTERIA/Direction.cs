/*
 * Screen-direction values are kept as string constants rather than an enum, so they can be passed
 * wherever a string is expected.
 */
namespace VelbeRex.CYTERIA
{
    /// <summary>
    /// 方向（壳屏幕方向）
    /// </summary>
    public class Direction
    {
        public const string Auto = "Auto";
        public const string Top = "Top";
        public const string Left = "Left";
        public const string Right = "Right";
        public const string Bottom = "Bottom";
    }
    
}
