/*
 * Holds an ordered list of waypoint items and turns their positions into timed route samples that
 * a tracker looks up by time. SetDirty, called from InitWaypointItems or by callers, rebuilds the
 * cached positions, the cumulative distances, each item's timing and the routes array. The point,
 * distance and time queries all read whatever SetDirty last built. Enter times are running sums of
 * durations, so with non-negative durations they are sorted, which the binary searches in
 * FindRouteIndexByTime and FindPointIndexByTime rely on. Items are either stored in pointList or,
 * when that is empty at Awake, gathered from the children.
 */
using UnityEngine;
using System;
using VelbeRex.CYTERIA.Highlights.Core.Utils;

namespace VelbeRex.CYTERIA.Highlights.Waypoint
{
    public class WaypointCircuit : TordeZo.BaseMono
    {
        /// <summary>
        /// Path length from the first item to the last, without the closing leg of a loop; set by
        /// SetDirty and, when below 1, refreshed by GetRoutePointIndex.
        /// </summary>
        public float totalDistance { get; private set; }
        public bool closedLoop = false;

        /// <summary>
        /// World position of each item as of the last SetDirty, one entry per item.
        /// </summary>
        private Vector3[] _points = new Vector3[]{ };
        /// <summary>
        /// Cumulative distance from item 0 to each item, so _distances[0] is 0.
        /// </summary>
        private float[] _distances = new float[]{ };
        /// <summary>
        /// Cumulative straight-line distance along the route samples, indexed like routes.
        /// </summary>
        private float[] _routeDistances = new float[]{ };

        public Color circuitColor = Color.yellow;

        public WaypointList pointList = new WaypointList();
        public bool smoothRoute = true;

        /// <summary>
        /// Number of route samples made per leg; SetDirty uses at least 1.
        /// </summary>
        [Range(1, 5)]
        public int accuracy = 2;
        public Vector3 maximalPosition = new Vector3(1000, 1000, 1000);
        public Vector3 minimalPosition = new Vector3(-1000, -1000, -1000);

        /// <summary>
        /// Same array as pointList.items, so replacing pointList.items changes what every query
        /// here sees.
        /// </summary>
        public WaypointItem[] waypoints { get { return pointList.items; } }

        public WaypointRoute[] routes { get { return pointList.routes; } }

        [Serializable]
        public class WaypointList
        {
            public WaypointItem[] items = new WaypointItem[]{ };
            public WaypointRoute[] routes = new WaypointRoute[]{ };
        }

        /// <summary>
        /// Scans from the first item for one whose action matches actionName regardless of case,
        /// and returns that item's enterTime. A null or empty name matches any action other than
        /// None, and items with no action are skipped. When nothing matches it returns 0, the same
        /// value as a match at time 0.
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
        /// Same matching as GetFirstActionTime, but scanning from the last item, so it yields the
        /// latest enterTime among the matches.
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
        /// Wraps the index around the item count, so with 4 items index 5 gives item 1; a negative
        /// index gives null, and at least one item is required.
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
            // Clamps the index into 0..len-1, so an out-of-range index gives the first or last
            // point; _points must already have been built by SetDirty.
            pointIndex = Mathf.Max(0, Mathf.Min(len - 1, pointIndex));
            return _points[pointIndex];
        }

        /// <summary>
        /// Length of the leg from point pointIndex-1 to pointIndex, taken from the cumulative
        /// table. With distances [0,3,7,12], index 2 gives 7-3=4, while index 0 and the last index
        /// both give 0.
        /// </summary>
        public float GetDistance(int pointIndex)
        {
            if (pointIndex < 1 || pointIndex >= _distances.Length - 1)
                return 0;
            return _distances[pointIndex] - _distances[pointIndex - 1];
        }

        /// <summary>
        /// Same as GetDistance over the route samples: the gap between sample pointIndex-1 and
        /// pointIndex, and 0 at the first and last index.
        /// </summary>
        public float GetRouteDistance(int pointIndex)
        {
            if (pointIndex < 1 || pointIndex >= _routeDistances.Length - 1)
                return 0;
            return _routeDistances[pointIndex] - _routeDistances[pointIndex - 1];
        }

        /// <summary>
        /// The default of -1, or any negative index, picks the last route, whose enterTime is the
        /// total duration of the circuit; larger indices are clamped to the last. At least one
        /// route is required.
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
        /// Returns the last index whose cumulative distance is below dist, which is the item that
        /// starts the leg dist falls on. With distances [0,3,7], dist 5 gives 1 and dist 9 gives 2.
        /// A totalDistance below 1 is treated as unset and read from the table, which therefore
        /// must not be empty.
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

        /// <summary>
        /// Clamps the index into the valid range, and returns null only when there are no routes.
        /// </summary>
        public WaypointRoute GetRouteByIndex(int routeIndex)
        {
            int len = routes.Length;
            if (len == 0)
                return null;

            routeIndex = Mathf.Max(0, Mathf.Min(routeIndex, len - 1));
            return routes[routeIndex];
        }

        /// <summary>
        /// Binary search for the route whose enterTime is at or before time and whose successor's
        /// enterTime is at or after it; a time on a boundary gives the earlier route. With enter
        /// times [0,1,2,3] and time 1.5, the first mid is 1 and it matches. With fewer than two
        /// routes the search is skipped and the last index is returned (-1 when empty). A time
        /// before the first enterTime returns -1.
        /// </summary>
        public int FindRouteIndexByTime(float time)
        {
            int maxIndex = routes.Length - 1;
            if (maxIndex < 1)
                return maxIndex;

            int minIndex = 0;
            int upperIndex = maxIndex;
            while (minIndex <= upperIndex)
            {
                int midIndex = (minIndex + upperIndex) / 2;
                float enterTime = routes[midIndex].enterTime;
                if (time >= enterTime && (midIndex == maxIndex || time <= routes[midIndex + 1].enterTime))
                    return midIndex;
                if (time < enterTime)
                    upperIndex = midIndex - 1;
                else if (time > enterTime)
                    minIndex = midIndex + 1;
            }
            return -1;
        }

        /// <summary>
        /// Same search over the items' enterTime values, with the same -1 and last-index cases.
        /// </summary>
        public int FindPointIndexByTime(float time)
        {
            int maxIndex = waypoints.Length - 1;
            if (maxIndex < 1)
                return maxIndex;

            int minIndex = 0;
            int upperIndex = maxIndex;
            while (minIndex <= upperIndex)
            {
                int midIndex = (minIndex + upperIndex) / 2;
                float enterTime = waypoints[midIndex].enterTime;
                if (time >= enterTime && (midIndex == maxIndex || time <= waypoints[midIndex + 1].enterTime))
                    return midIndex;
                if (time < enterTime)
                    upperIndex = midIndex - 1;
                else if (time > enterTime)
                    minIndex = midIndex + 1;
            }
            return -1;
        }

        /// <summary>
        /// A circuit whose items were not stored with it (a view) takes them from its children.
        /// </summary>
        private void Awake()
        {
            // Items that were stored with the circuit are kept as they are, and their routes are
            // not rebuilt here.
            if (waypoints.Length == 0)
                InitWaypointItems();
        }

        /// <summary>
        /// Times the items and samples the routes from the items' positions: each item holds its
        /// segment to the next one (distance, duration, velocity by lockType); enter times add up
        /// the durations; each segment gives accuracy routes, on a Catmull-Rom curve when
        /// smoothRoute, timed by the item's acceleration. A closed loop also runs back to item 0.
        /// </summary>
        public void SetDirty()
        {
            WaypointItem[] items = waypoints;
            // A closed loop has one leg per item, since the last item leads back to item 0; an
            // open path has one leg fewer.
            int len = items.Length, segments = closedLoop ? len : len - 1;
            _points = new Vector3[len];
            _distances = new float[len];
            for (int i = 0; i < len; i++)
            {
                _points[i] = items[i].transform.position;
                _distances[i] = i == 0 ? 0 : _distances[i - 1] + Vector3.Distance(_points[i - 1], _points[i]);
            }
            // An empty circuit gets 0.
            totalDistance = len > 0 ? _distances[len - 1] : 0;

            var list = new System.Collections.Generic.List<WaypointRoute>();
            float time = 0;
            for (int i = 0; i < len; i++)
            {
                WaypointItem item = items[i];
                // The sum of the durations of all earlier items.
                item.enterTime = time;
                // The last item of an open path has no leg, so its distance is 0.
                item.distance = i < segments ? Vector3.Distance(_points[i], _points[(i + 1) % len]) : 0;
                // LockSpeed with a positive velocity derives the duration; in every other case the
                // duration is kept and the velocity derived. For example, distance 10 and duration
                // 2 give velocity 5, and a zero duration gives velocity 0.
                if (item.lockType == WaypointItem.LockTypes.LockSpeed && item.velocity > 0)
                    item.duration = item.distance / item.velocity;
                else
                    item.velocity = item.duration > 0 ? item.distance / item.duration : 0;
                // The last item of an open path gets timing but no samples.
                if (i >= segments)
                    break;
                // The neighbours shaping the curve: around the loop, or held at the ends.
                Vector3 p0 = _points[closedLoop ? (i - 1 + len) % len : Mathf.Max(i - 1, 0)], p2 = _points[(i + 1) % len];
                Vector3 p3 = _points[closedLoop ? (i + 2) % len : Mathf.Min(i + 2, len - 1)];
                // Samples start at t=0 on the item itself and stop short of t=1, because the next
                // item's first sample covers that point; with accuracy 2 they sit at t 0 and 0.5.
                for (int k = 0, steps = Mathf.Max(1, accuracy); k < steps; k++)
                {
                    float t = (float)k / steps;
                    Vector3 position = smoothRoute ? MathUtils.CatmullRom(p0, _points[i], p2, p3, t) : Vector3.Lerp(_points[i], p2, t);
                    // A zero acceleration spaces the samples evenly in time, so t 0.5 over
                    // duration 2 gives offset 1; otherwise MathUtils.GetTimeByVelocityAndDistance
                    // gives the offset for the share t of the leg's distance.
                    float offset = item.acceleration == 0 ? t * item.duration
                        : MathUtils.GetTimeByVelocityAndDistance(item.velocity, item.acceleration, t * item.distance, item.distance);
                    list.Add(new WaypointRoute(i, position, time + offset));
                }
                time += item.duration;
            }
            // A closing sample at the end time marks where the path ends: at item 0 for a closed
            // loop, since segments % len is 0, and at the last item otherwise.
            if (len > 0)
                list.Add(new WaypointRoute(segments % len, _points[segments % len], time));

            pointList.routes = list.ToArray();
            _routeDistances = new float[pointList.routes.Length];
            // _routeDistances[0] stays 0, and each entry adds the gap from the previous sample.
            for (int i = 1; i < _routeDistances.Length; i++)
                _routeDistances[i] = _routeDistances[i - 1] + Vector3.Distance(pointList.routes[i - 1].position, pointList.routes[i].position);
        }

        public void SetWaypointName()
        {
        }

        /// <summary>
        /// The items are the WaypointItems on the circuit's children, in sibling order.
        /// </summary>
        public void InitWaypointItems()
        {
            // Children without a WaypointItem are skipped, so the item indices count only the
            // items found.
            var items = new System.Collections.Generic.List<WaypointItem>();
            for (int i = 0; i < transform.childCount; i++)
            {
                WaypointItem item = transform.GetChild(i).GetComponent<WaypointItem>();
                if (item)
                    items.Add(item);
            }
            pointList.items = items.ToArray();
            // Rebuilt at once so the position and time tables match the new items.
            SetDirty();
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
