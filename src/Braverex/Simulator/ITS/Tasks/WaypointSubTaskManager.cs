/*
 * Holds a chain of WayPointMarker children, each naming the next in NextWaypoint. Only the current
 * marker is active; when the robot reaches it, NextWaypoint hides it and activates the next one.
 * DetectionRadius is the trigger radius of every marker under this manager.
 */
using UnityEngine;

namespace Braverex.Simulator.ITS.Tasks
{
    public class WaypointSubTaskManager : MonoBehaviour
    {
        public float DetectionRadius = 0.5f;

        private WayPointMarker _current;

        void Awake()
        {
            // The marker flagged Active_waypoint in the Inspector starts the chain; the others
            // wait hidden until their turn.
            foreach (WayPointMarker marker in GetComponentsInChildren<WayPointMarker>(true))
            {
                if (marker.Active_waypoint && _current == null)
                {
                    _current = marker;
                }
                else
                {
                    marker.gameObject.SetActive(false);
                }
            }
        }

        public void NextWaypoint()
        {
            GameObject next = _current.NextWaypoint;
            _current.Active_waypoint = false;
            _current.gameObject.SetActive(false);
            if (next == null)
            {
                Debug.Log("Last waypoint reached");
                return;
            }

            _current = next.GetComponent<WayPointMarker>();
            _current.Active_waypoint = true;
            next.SetActive(true);
            Debug.Log("Next waypoint: " + next.name);
        }
    }
}
