/*
 * Holds the scene-wide mirror flags that trackers read through instance. It also pairs each
 * tracked object with a circuit by child order, giving the tracker that circuit and restarting it.
 * AutoAssignCircuits does this for the Objects root and for the Atk and Def player groups, then
 * aims the camera at the ball.
 */
using VelbeRex.CYTERIA.Highlights.Core.Utils;
using UnityEngine;
using TordeZo;
using VelbeRex.CYTERIA.Highlights.Object;
using VelbeRex.CYTERIA.Highlights.Utils;

namespace VelbeRex.CYTERIA.Highlights.Waypoint
{
    public class WaypointRoot : BaseMono
    {
        private static WaypointRoot _instance;

        public bool mirrorHorizontally = false;
        public bool mirrorVertically = false;

        public static WaypointRoot instance
        {
            get
            {
                // Searches the scene while no live instance is cached; a destroyed one counts as
                // none, by Unity's overloaded bool test (which ?? would ignore).
                if (!_instance)
                    _instance = FindObjectOfType<WaypointRoot>();
                return _instance;
            }
            set
            {
                // Assigning null makes the next get search the scene again.
                _instance = value;
            }
        }

        public void AutoAssignCircuits()
        {
            // Ball
            GameObject objectRoot = GameObject.Find("Objects");
            AssignCircuitToTracker(objectRoot, gameObject);

            // Atk & Def
            string[] queues = {"Atk", "Def"};
            for (int i = 0, len = queues.Length; i < len; i++)
            {
                Transform player = gameObject.transform.Find(string.Format("Players{0}", queues[i]));
                if (!player)
                    continue;

                objectRoot = GameObject.Find(string.Format("Objects/Players{0}", queues[i]));
                AssignCircuitToTracker(objectRoot, player.gameObject);
            }

            CameraController cameraController = FindObjectOfType<CameraController>();
            Ball ball = FindObjectOfType<Ball>();
            cameraController.target = ball.transform;
        }

        public static void AssignCircuitToTracker(GameObject objectRoot, GameObject highlightRoot, IClock clock = null)
        {
            // Pairs only the indices present under both roots, skips children that lack a tracker
            // or a circuit, and replaces the clock only when one is given.
            for (int i = 0, len = Mathf.Min(objectRoot.transform.childCount, highlightRoot.transform.childCount); i < len; i++)
            {
                Transform tr = objectRoot.transform.GetChild(i);
                WaypointTracker tracker = tr.GetComponent<WaypointTracker>();
                if (!tracker)
                    continue;

                Transform t = highlightRoot.transform.GetChild(i);
                if (!t)
                    continue;
                WaypointCircuit circuit = t.gameObject.GetComponent<WaypointCircuit>();
                if (!circuit)
                    continue;

                if (clock != null)
                    tracker.clock = clock;

                tracker.SetCircuit(circuit);
                // SetCircuit has already restarted the tracker at the clock's time; this line
                // moves the start back to 0.
                tracker.SetStartTime(0);
            }
        }
    }
}
