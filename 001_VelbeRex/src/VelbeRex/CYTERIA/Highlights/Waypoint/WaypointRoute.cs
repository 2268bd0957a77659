/*
 * One timed sample of a circuit's path: the item whose leg it lies on, its position, and the time
 * it is reached.
 */
using UnityEngine;
using System;

namespace VelbeRex.CYTERIA.Highlights.Waypoint
{
    [Serializable]
    public class WaypointRoute
    {
        public int pointIndex;
        public Vector3 position;
        public float enterTime;

        public WaypointRoute(int index, Vector3 position, float enterTime)
        {
            this.pointIndex = index;
            this.position = position;
            this.enterTime = enterTime;
        }
    }
}
