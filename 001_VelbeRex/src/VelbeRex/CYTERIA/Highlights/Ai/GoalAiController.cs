using UnityEngine;
using VelbeRex.CYTERIA.Highlights.Object;
using VelbeRex.CYTERIA.Highlights.Core.Ai;

namespace VelbeRex.CYTERIA.Highlights.Ai
{
    /// <summary>
    /// 门AI控制器
    /// </summary>
    [RequireComponent(typeof(Goal))]
    public class GoalAiController : AiController
    {

    }
}
