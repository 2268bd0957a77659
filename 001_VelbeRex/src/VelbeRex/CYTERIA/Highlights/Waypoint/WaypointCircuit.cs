using UnityEngine;
using System;

namespace VelbeRex.CYTERIA.Highlights.Waypoint
{
    /// <summary>
    /// Holds a timed waypoint path: items carry per-point timing and actions, routes carry the
    /// sampled positions with enter times that trackers interpolate between.
    /// </summary>
    public class WaypointCircuit : TordeZo.BaseMono
    {
        public float totalDistance { get; private set; }
        public bool closedLoop = false;

        private Vector3[] _points = new Vector3[]{ };
        private float[] _distances = new float[]{ };
        private float[] _routeDistances = new float[]{ };

        public Color circuitColor = Color.yellow;

        public WaypointList pointList = new WaypointList();
        public bool smoothRoute = true;

        [Range(1, 5)]
        public int accuracy = 2;
        public Vector3 maximalPosition = new Vector3(1000, 1000, 1000);
        public Vector3 minimalPosition = new Vector3(-1000, -1000, -1000);

        public WaypointItem[] waypoints { get { return pointList.items; } }

        public WaypointRoute[] routes { get { return pointList.routes; } }

        [Serializable]
        public class WaypointList
        {
            public WaypointItem[] items = new WaypointItem[]{ };
            public WaypointRoute[] routes = new WaypointRoute[]{ };
        }

        /// <summary>
        /// Returns the enter time of the first waypoint whose action matches, compared
        /// case-insensitively; a null or empty name matches any action other than "None". Returns 0
        /// when nothing matches, which cannot be told apart from a match at time 0.
        /// </summary>
        public float GetFirstActionTime(string actionName)
        {
            if (!string.IsNullOrEmpty(actionName))
                actionName = actionName.ToLower();

            for (int i = 0, iLen = waypoints.Length; i < iLen; i++)
            {
                WaypointItem item = waypoints[i];
                if (string.IsNullOrEmpty(item.action))
                    continue;
                if (string.IsNullOrEmpty(actionName))
                {
                    if (item.action != "None")
                        return item.enterTime;
                }
                else if (actionName.Equals(item.action.ToLower()))
                {
                    return item.enterTime;
                }
            }
            return 0;
        }

        /// <summary>
        /// Same matching rules as GetFirstActionTime, but scans from the last waypoint backwards.
        /// </summary>
        public float GetLastActionTime(string actionName)
        {
            if (!string.IsNullOrEmpty(actionName))
                actionName = actionName.ToLower();

            for (int i = waypoints.Length - 1; i >= 0; i--)
            {
                WaypointItem item = waypoints[i];
                if (string.IsNullOrEmpty(item.action))
                    continue;
                if (string.IsNullOrEmpty(actionName))
                {
                    if (item.action != "None")
                        return item.enterTime;
                }
                else if (actionName.Equals(item.action.ToLower()))
                {
                    return item.enterTime;
                }
            }
            return 0;
        }

        /// <summary>
        /// Negative indices give null, and indices past the end wrap with modulo, so index 5 of 4
        /// items returns item 1. An empty item list makes the modulo divide by zero.
        /// </summary>
        public WaypointItem GetWaypointItem(int pointIndex)
        {
            WaypointItem result = null;
            if (pointIndex >= 0)
            {
                int len = waypoints.Length;
                result = pointList.items[pointIndex % len];
            }
            return result;
        }

        public Vector3 GetPointPosition(int pointIndex)
        {
            int len = waypoints.Length;
            // Clamps into the valid range, so -3 reads point 0 and any index past the end reads
            // the last point.
            pointIndex = Mathf.Max(0, Mathf.Min(len - 1, pointIndex));
            return _points[pointIndex];
        }

        public float GetDistance(int pointIndex)
        {
            // Index 0 and the last stored entry both return 0; otherwise the result is the length
            // of the segment ending at this index.
            if (pointIndex < 1 || pointIndex >= _distances.Length - 1)
                return 0;
            return _distances[pointIndex] - _distances[pointIndex - 1];
        }

        public float GetRouteDistance(int pointIndex)
        {
            if (pointIndex < 1 || pointIndex >= _routeDistances.Length - 1)
                return 0;
            return _routeDistances[pointIndex] - _routeDistances[pointIndex - 1];
        }

        /// <summary>
        /// A negative index selects the last route, whose enter time is the length of the whole
        /// circuit; Execute relies on this to wrap closed loops.
        /// </summary>
        public float GetRouteEnterTime(int routeIndex = -1)
        {
            int len = routes.Length;
            if (routeIndex < 0)
                routeIndex = len - 1;
            routeIndex = Mathf.Min(routeIndex, len - 1);
            return routes[routeIndex].enterTime;
        }

        /// <summary>
        /// Returns the index of the last cumulative distance that is not beyond dist, for example
        /// distances {0, 5, 12} with dist 7 give 1. As a side effect it caches totalDistance from
        /// the final entry while that value is still below 1.
        /// </summary>
        public int GetRoutePointIndex(float dist)
        {
            int i = 0;
            if (this.totalDistance < 1)
                this.totalDistance = _distances[_distances.Length - 1];

            for (; i < _distances.Length - 1 && _distances[i + 1] < dist; i++)
                ;
            return i;
        }

        public WaypointRoute GetRouteByIndex(int routeIndex)
        {
            int len = routes.Length;
            if (len == 0)
                return null;

            routeIndex = Mathf.Max(0, Mathf.Min(routeIndex, len - 1));
            return routes[routeIndex];
        }

        /// <summary>
        /// Binary search over route enter times, which must be sorted ascending. With fewer than
        /// two routes it returns Length - 1, so an empty list gives -1 and a single route gives 0.
        /// Times before the first route also give -1.
        /// </summary>
        public int FindRouteIndexByTime(float time)
        {
            int maxIndex = routes.Length - 1;
            if (maxIndex < 1)
                return maxIndex;

            int minIndex = 0;
            int area = maxIndex;
            while (minIndex <= area)
            {
                int num = (minIndex + area) / 2;
                float enterTime = routes[num].enterTime;
                // A time exactly equal to the next enter time still matches the current route, so
                // boundaries resolve to the earlier segment.
                if (time >= enterTime && (num == maxIndex || time <= routes[num + 1].enterTime))
                    return num;
                if (time < enterTime)
                    area = num - 1;
                else if (time > enterTime)
                    minIndex = num + 1;
            }
            return -1;
        }

        /// <summary>
        /// Same search as FindRouteIndexByTime, applied to waypoint enter times.
        /// </summary>
        public int FindPointIndexByTime(float time)
        {
            int maxIndex = waypoints.Length - 1;
            if (maxIndex < 1)
                return maxIndex;

            int minIndex = 0;
            int area = maxIndex;
            while (minIndex <= area)
            {
                int num = (minIndex + area) / 2;
                float enterTime = waypoints[num].enterTime;
                if (time >= enterTime && (num == maxIndex || time <= waypoints[num + 1].enterTime))
                    return num;
                if (time < enterTime)
                    area = num - 1;
                else if (time > enterTime)
                    minIndex = num + 1;
            }
            return -1;
        }

        public void SetDirty()
        {
        }

        public void SetWaypointName()
        {
        }

        public void InitWaypointItems()
        {
        }

        public bool IfDrawingGizmosSelected()
        {
            bool result = false;
            return result;
        }

        public void DrawGizmos(bool selected, bool drawShadow = false)
        {
        }
    }
}
