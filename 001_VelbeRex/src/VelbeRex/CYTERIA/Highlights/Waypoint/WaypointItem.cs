/*
 * Holds one waypoint's settings together with the timing that WaypointCircuit.SetDirty writes into
 * it: enterTime, distance, and either duration or velocity.
 */
using UnityEngine;
using System;

namespace VelbeRex.CYTERIA.Highlights.Waypoint
{
    public class WaypointItem : TordeZo.BaseMono
    {
        [HideInInspector]
        public string action;

        [HideInInspector]
        public bool actionMirror = false;

        [HideInInspector]
        public bool backward = false;

        public bool turningPoint = false;

        public BounceData bounces;

        public enum LockTypes
        {
            LockDuration,
            LockSpeed
        }

        /// <summary>
        /// With LockSpeed and a positive velocity, the duration is derived; otherwise the duration
        /// is kept and the velocity derived.
        /// </summary>
        public LockTypes lockType;

        [HideInInspector]
        public float enterTime = 0;

        [HideInInspector]
        public float distance = 0;

        [HideInInspector]
        public float duration = 1;

        [HideInInspector]
        public float velocity = 1;

        /// <summary>
        /// Zero spaces the route samples evenly in time.
        /// </summary>
        [Range(-100, 100)]
        public int acceleration = 0;

        [Serializable]
        public class BounceData
        {
            [Range(-1, 1)]
            public float offsetPercent = 0;

            [Range(0, 360)]
            public float rotation = 0;

            [Range(1, 0)]
            public float distancePercent = 1;

            [Range(1, 10)]
            public int repeats = 1;
        }
    }
}
