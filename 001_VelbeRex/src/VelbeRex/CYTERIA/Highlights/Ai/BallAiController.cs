using UnityEngine;
using VelbeRex.CYTERIA.Highlights.Core.Ai;
using VelbeRex.CYTERIA.Highlights.Object;

namespace VelbeRex.CYTERIA.Highlights.Ai
{
    /// <summary>
    /// 足球AI控制器
    /// </summary>
    [RequireComponent(typeof(Ball))]
    public class BallAiController : AiController
    {

    }
}
