/*
 * Keeps ObjectsInRange current with the robots and interactable objects within DetectionRadius,
 * and answers two questions from it: whether another robot is near, and which QRInfo sign is
 * closest. Candidates are the direct children of the scene objects named "SpawnedRobots" and
 * "InteractableObjects". Their transforms are cached once found and looked up again on later scans
 * while still missing.
 */
using System.Collections.Generic;
using Braverex.Simulator.Scenes.Objects;
using UnityEngine;

namespace Braverex
{
    /// <summary>
    /// Uses Time.time-based polling and distance checks to scan for
    /// Braverex agents and interactable objects (QR codes) at a fixed interval.
    /// </summary>
    public class SlowBraverexObjectDetector : MonoBehaviour
    {
        [Range(1, 150)] public float DetectionRadius = 45.0f;
        public List<GameObject> ObjectsInRange = new List<GameObject>();

        private readonly List<GameObject> _detectableObjects = new List<GameObject>();
        private Transform _spawnedRobotsTransform;
        private Transform _interactableObjectsTransform;
        private float _lastScanTime;

        /// <summary>
        /// With 0.05 seconds between scans there are at most about 20 scans per second; because
        /// Time.time is scaled, scanning stops while the time scale is 0.
        /// </summary>
        private const float SCAN_INTERVAL = 0.05f;

        private void Awake()
        {
            FindSceneParents();
        }

        private void Start()
        {
            // Start repeats the lookup for parents created after this Awake ran.
            FindSceneParents();
        }

        private void FindSceneParents()
        {
            // Find and cache parent transforms to avoid repeated Find() calls
            if (_spawnedRobotsTransform == null)
            {
                GameObject spawnedRobotsParent = GameObject.Find("SpawnedRobots");
                if (spawnedRobotsParent != null)
                    _spawnedRobotsTransform = spawnedRobotsParent.transform;
            }

            if (_interactableObjectsTransform == null)
            {
                GameObject interactableParent = GameObject.Find("InteractableObjects");
                if (interactableParent != null)
                    _interactableObjectsTransform = interactableParent.transform;
            }
        }

        private void Update()
        {
            // Poll at a reduced rate
            if (Time.time - _lastScanTime < SCAN_INTERVAL)
                return;

            _lastScanTime = Time.time;

            // Retry parent lookup if they weren't found yet
            if (_spawnedRobotsTransform == null || _interactableObjectsTransform == null)
            {
                FindSceneParents();
            }

            // Rebuild the detectable objects list from scene hierarchy
            _detectableObjects.Clear();

            if (_spawnedRobotsTransform != null)
            {
                // Only direct children are listed, so objects nested deeper under either parent
                // are never candidates.
                foreach (Transform child in _spawnedRobotsTransform)
                {
                    if (child != null)
                        _detectableObjects.Add(child.gameObject);
                }
            }

            if (_interactableObjectsTransform != null)
            {
                foreach (Transform child in _interactableObjectsTransform)
                {
                    if (child != null)
                        _detectableObjects.Add(child.gameObject);
                }
            }

            // Clean up destroyed references from previous scan
            for (int i = ObjectsInRange.Count - 1; i >= 0; i--)
            {
                // Destroyed objects compare equal to null in Unity, so this drops them before the
                // new scan.
                if (ObjectsInRange[i] == null)
                    ObjectsInRange.RemoveAt(i);
            }

            // Distance-based scanning
            Vector3 myPos = gameObject.transform.position;
            // Comparing squared distances avoids a square root per object; an object exactly on
            // the radius counts as in range.
            float radiusSqr = DetectionRadius * DetectionRadius;

            for (int i = 0; i < _detectableObjects.Count; i++)
            {
                GameObject obj = _detectableObjects[i];
                // The detector's own GameObject is skipped, since it can itself be one of the
                // spawned robots.
                if (obj == null || obj == gameObject) continue;

                bool inRange = (myPos - obj.transform.position).sqrMagnitude <= radiusSqr;
                // Contains is a linear search, so each scan costs the number of candidates times
                // the number already tracked.
                bool alreadyTracked = ObjectsInRange.Contains(obj);

                if (inRange && !alreadyTracked)
                {
                    ObjectsInRange.Add(obj);
                }
                else if (!inRange && alreadyTracked)
                {
                    ObjectsInRange.Remove(obj);
                }
            }
        }

        public bool IsBraverexInRange()
        {
            if (ObjectsInRange == null) return false;

            for (int i = 0; i < ObjectsInRange.Count; i++)
            {
                GameObject detectedObject = ObjectsInRange[i];
                // Robots are recognised only by the "BraverexAgent" tag.
                if (detectedObject != null && detectedObject.CompareTag("BraverexAgent"))
                {
                    return true;
                }
            }
            return false;
        }

        public QRInfo ClosestSpeedSignValue()
        {
            // Starting above DetectionRadius lets any tracked sign win, even if it has moved
            // slightly past the radius since the last scan; with none tracked the result is null.
            float closestDistance = DetectionRadius + 100;
            QRInfo closestObject = null;

            for (int i = 0; i < ObjectsInRange.Count; i++)
            {
                GameObject detectedObject = ObjectsInRange[i];
                if (detectedObject != null && detectedObject.CompareTag("Interactable"))
                {
                    // The tag sits on the tracked object, while QRInfo may be on it or a child.
                    // Distance is measured to the tagged object using current positions, not those
                    // of the last scan.
                    var interactableObject = detectedObject.GetComponentInChildren<QRInfo>();
                    if (interactableObject != null)
                    {
                        float distance = Vector3.Distance(gameObject.transform.position, detectedObject.transform.position);
                        if (distance < closestDistance)
                        {
                            closestDistance = distance;
                            closestObject = interactableObject;
                        }
                    }
                }
            }

            return closestObject;
        }

        private void OnDrawGizmos()
        {
            // The gizmo sphere shows the detection radius and turns green while a robot is
            // tracked.
            if (IsBraverexInRange())
                Gizmos.color = Color.green;
            else
                Gizmos.color = Color.white;
            Gizmos.DrawWireSphere(transform.position, DetectionRadius);
        }
    }
}
