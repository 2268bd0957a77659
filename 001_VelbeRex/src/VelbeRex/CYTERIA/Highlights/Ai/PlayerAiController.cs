using UnityEngine;
using VelbeRex.CYTERIA.Highlights.Core.Ai;
using VelbeRex.CYTERIA.Highlights.Object;

namespace VelbeRex.CYTERIA.Highlights.Ai
{
    /// <summary>
    /// 球员AI控制器
    /// </summary>
    [RequireComponent(typeof(Player))]
    public class PlayerAiController : AiController
    {

    }
}
