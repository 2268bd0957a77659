/*
 * Holds a single constant, the highlight time scale, set to 1.0.
 */
using UnityEngine;

namespace VelbeRex.CYTERIA
{
    public class MatchConst
    {
        public const float HighlightTimeScale = 1.0f;
    }
}
