using UnityEngine;

namespace TordeZo
{
    /// <summary>
    /// Game time scaled by timeScale, so a replay can run faster or slower than the game.
    /// </summary>
    public class ScalableClock : IClock
    {
        public float timeScale = 1f;

        public double GetTime()
        {
            return Time.time * timeScale;
        }

        public float GetDeltaTime()
        {
            return Time.deltaTime * timeScale;
        }
    }
}
