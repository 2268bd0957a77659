using UnityEngine;
using VelbeRex.CYTERIA.Highlights.Core.Ai;
using VelbeRex.CYTERIA.Highlights.Object;
using VelbeRex.CYTERIA.Highlights.Config;
using VelbeRex.CYTERIA.Highlights.Data;
using VelbeRex.CYTERIA.Highlights.Util;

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
