using UnityEngine;

namespace TordeZo
{
    /// <summary>
    /// The game's own time: seconds since the start and the last frame's length.
    /// </summary>
    public class PlayingClock : Singleton<PlayingClock>, IClock
    {
        public double GetTime()
        {
            return Time.time;
        }

        public float GetDeltaTime()
        {
            return Time.deltaTime;
        }
    }
}
