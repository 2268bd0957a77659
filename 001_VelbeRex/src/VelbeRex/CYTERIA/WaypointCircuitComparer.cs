/*
 * Orders WaypointCircuit objects by the number in the third '-'-separated part of their names,
 * largest first. Nulls and names with fewer than three parts count as 0, and a non-numeric third
 * part makes int.Parse throw.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TordeZo;

using VelbeRex.CYTERIA.Highlights.Waypoint;

namespace VelbeRex.CYTERIA{
    public class WaypointCircuitComparer : IComparer<WaypointCircuit> {
        public WaypointCircuitComparer() {
        }

        public int Compare(WaypointCircuit a, WaypointCircuit b) {
            int a_stageId = 0;
            int b_stageId = 0;

            if(a != null) {
                string []a_names = a.name.Split('-');
                a_stageId = a_names.Length > 2 ? int.Parse(a_names[2]) : 0;
            }

            if(b != null) {
                string []b_names = b.name.Split('-');
                b_stageId = b_names.Length > 2 ? int.Parse(b_names[2]) : 0;
            }

            if(a_stageId == b_stageId) {
                return 0;
            }

            // Example: "a-b-3" against "a-b-10" returns 1, so the circuit ending in 10 comes
            // first.
            return a_stageId < b_stageId ? 1 : -1;
        }
    }
}
