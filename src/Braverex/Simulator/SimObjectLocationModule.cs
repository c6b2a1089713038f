/*
 * Keeps a name-keyed cache of active scene objects that are tagged Interactable and carry
 * CustomWorldObjectData, moves one of them on SIM-OBJECT-LOCATION-SET, and posts
 * SIM-OBJECT-LOCATION reports for objects whose pose changed. GetInteractableObjects is the single
 * source of ids for both paths, so set commands and reports share the same upper-case keys.
 * Reports are throttled by maxRemoteNotificationPeriod, filtered per object against the last pose
 * sent, and forced for every object once a second as a heartbeat. Positions are scaled outwards
 * and divided inwards by positionScaleFactor, as for robots.
 */
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using Newtonsoft.Json;
using Braverex.Modules.Commands;
using Braverex.Simulator.Commands;
using UnityEngine;

using System;
using Braverex.Modules;
using Braverex.Simulator.Scenes.Custom;

namespace Braverex.Simulator
{
    /// <summary>
    /// Runs after RemoteSimControl at -1000, so objects moved by commands during a physics step are
    /// reported with their new pose in that step.
    /// </summary>
    [DefaultExecutionOrder(500)]
    [RequireComponent(typeof(RemoteSimControl))]
    public class SimObjectLocationModule : MonoBehaviour
    {
        /// <summary>
        /// Rebuilt from the cache keys on every rescan; these upper-case ids are the ones clients
        /// receive in reports.
        /// </summary>
        public List<string> InteractableObjectsIds = new List<string>(); // Tracked objects id's list

        private RemoteSimControl _remoteSimControl;

        //This parameters sets the time between HTTP-JSONRPC notifications
        //of the tracked objects so that they are updated in real time in other machines.
        //Default value: 100
        public int maxRemoteNotificationPeriod = 100;
        /// <summary>
        /// With 100, a world position of 0.25 is reported as 25, and an incoming 25 is placed at
        /// 0.25.
        /// </summary>
        public float positionScaleFactor = 100; // Multiplying factor for readjust distance values
        private long lastNotificationTime = 0;
        /// <summary>
        /// Separate clock for the one-second heartbeat that resends every object even when it has
        /// not moved.
        /// </summary>
        private long lastHeartbeatTime = 0;
        /// <summary>
        /// Seconds of game time (Time.time) after which the cache is rescanned even if it still
        /// looks valid.
        /// </summary>
        private const float OBJECT_SCAN_INTERVAL = 1.5f;
        private Dictionary<string, Transform> _cachedInteractableTransforms = new Dictionary<string, Transform>();
        /// <summary>
        /// Starting well below zero makes the first age check already stale.
        /// </summary>
        private float _lastObjectScanTime = -10f;
        /// <summary>
        /// Last pose sent for each key, in client units and Euler degrees. Entries are never
        /// removed, so a key that disappears and later reappears is compared against its old pose.
        /// </summary>
        private readonly Dictionary<string, Vector3> _lastNotifiedPositions = new Dictionary<string, Vector3>();
        private readonly Dictionary<string, Vector3> _lastNotifiedRotations = new Dictionary<string, Vector3>();

        private void Start()
        {
            Startup();
        }

        private void Startup()
        {
            // A zero or negative period set in the inspector becomes 100 ms.
            if (maxRemoteNotificationPeriod <= 0)
            {
                maxRemoteNotificationPeriod = 100;
            }

            //Get RemoteSimControl module
            _remoteSimControl = GetComponent<RemoteSimControl>();

            //Registers to RemoteSimControl
            _remoteSimControl.RegisterCommand("SIM-OBJECT-LOCATION-SET", (Command c, RemoteSimControl rcmodule) =>
            {
                // SetObjectLocation upper-cases the id, so it matches regardless of case.
                string object_id = c.Parameters["object-id"];
                
                Point3 position = null;
                Point3 rotation = null;
                
                // As for robots, the literal "{}" leaves that part of the pose unchanged; any
                // other text must be JSON with X, Y and Z.
                if(c.Parameters["position"] != "{}") {
                    position = JsonConvert.DeserializeObject<Point3>(c.Parameters["position"]);
                }
                if(c.Parameters["rotation"] != "{}") {
                    rotation = JsonConvert.DeserializeObject<Point3>(c.Parameters["rotation"]);
                }

                SetObjectLocation(object_id, position, rotation);
            });

            // Forced scan, so the ids are ready before the first command or report.
            GetInteractableObjects(true);
        }

        /// <summary>
        /// Regular interval of time that executes the monitoring. This method is invoked by the Unity engine.
        /// </summary>
        void FixedUpdate()
        {
            if (BraverexSimContext.LockstepMode && BraverexSimContext.LockstepPaused) {
                return;
            }
            this.NotifyObjectLocations();
        }

        public Dictionary<string, Transform> GetInteractableObjects(bool forceRefresh = false)
        {
            // A rescan happens when it is forced, when the cache is empty (so a scene with no
            // interactables rescans on every call), or when the last scan is more than 1.5 seconds
            // of game time old.
            bool needsRefresh = forceRefresh || _cachedInteractableTransforms == null || _cachedInteractableTransforms.Count == 0 || (Time.time - _lastObjectScanTime) > OBJECT_SCAN_INTERVAL;

            if (!needsRefresh)
            {
                // Verifitation: If cache is valid, we trust it. But if transform is null, we refresh.
                foreach (var kvp in _cachedInteractableTransforms)
                {
                    // Destroyed objects compare equal to null in Unity, so a single removed object
                    // triggers a rescan before its stale entry is used.
                    if (kvp.Value == null) { needsRefresh = true; break; }
                }
            }

            if (!needsRefresh) return _cachedInteractableTransforms;

            _lastObjectScanTime = Time.time;
            // Only active objects carrying the tag are returned, and those without
            // CustomWorldObjectData are skipped below.
            var existingObjects = GameObject.FindGameObjectsWithTag("Interactable");
            var newDict = new Dictionary<string, Transform>();

            for (int i = 0; i < existingObjects.Length; i++)
            {
                var intObj = existingObjects[i];
                if (intObj == null) continue;

                CustomWorldObjectData data = intObj.GetComponent<CustomWorldObjectData>();
                if (data == null) continue;

                string objectName = intObj.name;
                if (string.IsNullOrEmpty(objectName)) objectName = "DEFAULT";

                string baseName = objectName;
                int count = 1;
                // Names collide without regard to case and get a two-digit suffix: objects named
                // Box, box and Box become BOX, BOX-01 and BOX-02, and the suffixes go to whichever
                // comes later in the search result.
                while (newDict.ContainsKey(objectName.ToUpper()))
                {
                    objectName = $"{baseName}-{count:00}";
                    count++;
                }

                newDict.Add(objectName.ToUpper(), intObj.transform);
            }

            // The whole map is swapped at once, so an id can point to a different object after a
            // rescan if objects were added, removed or returned in another order.
            _cachedInteractableTransforms = newDict;
            InteractableObjectsIds = _cachedInteractableTransforms.Keys.ToList();

            return _cachedInteractableTransforms;
        }
        /// <summary>
        /// An id that matches no cached object is ignored, and no report goes back to the client.
        /// </summary>
        public void SetObjectLocation(string object_id, Point3 position, Point3 rotation)
        {
            // Refresh the cache if it is stale
            GetInteractableObjects(false);
            
            // Keys are stored upper case
            string key = object_id.ToUpper();

            if(_cachedInteractableTransforms.TryGetValue(key, out Transform t) && t != null)
            {
                var obj = t.gameObject;
                MoveObject(obj, position, rotation);
            }
        }

        // Based on the tenant code from:
        // https://forum.unity.com/threads/set-a-rigidbodys-position-through-scripting.851184/
        public void MoveObject(GameObject intObject, Point3 position, Point3 rotation)
        {
            if (intObject == null)
            {
                return;
            }
            Vector3 pos;
            Vector3 rot;

            if (position==null) {
                pos = intObject.transform.position;
            }
            else {
                pos = new Vector3(position.X, position.Y, position.Z);
                pos /= positionScaleFactor;
            }
            if (rotation==null) {
                rot = intObject.transform.rotation.eulerAngles;
            }
            else {
                rot = new Vector3(rotation.X, rotation.Y, rotation.Z);
            }

            // Every rigidbody in the hierarchy, including one on the root, is stopped and frozen
            // before the move, so none keeps sliding on old momentum.
            Rigidbody[] rbs = intObject.GetComponentsInChildren<Rigidbody>();
            foreach(Rigidbody rb in rbs) {
                rb.angularVelocity = Vector3.zero;
                rb.linearVelocity = Vector3.zero;
                rb.constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation;
            }

            // Position is applied to the root, but rotation goes to PositionPivot/RotationPivot
            // when that child exists. NotifyObjectLocations reads rotation from the same pivot, so
            // a value set here comes back as normalised Euler angles: a rotation set to -90 is
            // reported as 270.
            intObject.transform.position = pos;
            
            var rotationPivot = intObject.transform.Find("PositionPivot/RotationPivot");
            if (rotationPivot != null)
            {
                rotationPivot.rotation = Quaternion.Euler(rot);
            }
            else
            {
                // Fallback for objects without the pivot structure
                intObject.transform.rotation = Quaternion.Euler(rot);
            }

            // Velocities are cleared again and constraints set to None, which replaces any
            // constraints the bodies had before the move.
            foreach(Rigidbody rb in rbs) {
                rb.angularVelocity = Vector3.zero;
                rb.linearVelocity = Vector3.zero;
                rb.constraints = RigidbodyConstraints.None;
            }
        }

        public void NotifyObjectLocations()
        {
            // The period gate is shared by all objects; while it is closed, no object is even
            // checked in this step.
            if (_remoteSimControl == null || !CanNotify()) return;

            bool anyChanged = false;
            long currentTime = BraverexSimTime.CurrentTimeMillis;
            // Becomes true once 1000 ms have passed since the last heartbeat, and then forces a
            // report for every object in this pass.
            bool heartbeatCondition = (currentTime - lastHeartbeatTime) >= 1000;

            var objects = GetInteractableObjects(false);

            foreach (var kvp in objects)
            {
                if(kvp.Value == null)
                {
                    continue;
                }

                var objectData = kvp.Value;
                // Positions are compared and reported in client units, so the thresholds below
                // apply after scaling.
                var position = objectData.position * positionScaleFactor;
                
                // Priority: Visual Rotation then Root Rotation
                var rotationPivot = objectData.Find("PositionPivot/RotationPivot");
                var activeRotation = rotationPivot != null ? rotationPivot.rotation : objectData.rotation;
                var currentEuler = activeRotation.eulerAngles;

                string key = kvp.Key;

                // Individual change detection (SqrMagnitude is cheaper than Distance)
                bool posChanged = !_lastNotifiedPositions.TryGetValue(key, out Vector3 prevPos) || (position - prevPos).sqrMagnitude > 0.001f;
                // The thresholds are on squared length: a position must move more than about 0.032
                // client units (0.032² ≈ 0.001), and a rotation more than about 0.1 degree (0.1² =
                // 0.01). An object never sent before always counts as changed.
                bool rotChanged = !_lastNotifiedRotations.TryGetValue(key, out Vector3 prevRot) || (currentEuler - prevRot).sqrMagnitude > 0.01f;

                if (posChanged || rotChanged || heartbeatCondition)
                {
                    Status statusReport = new Status("SIM-OBJECT-LOCATION");
                    statusReport.PutContents("object-id", key);
                    statusReport.PutContents("tx", position.x.ToString(CultureInfo.InvariantCulture));
                    statusReport.PutContents("ty", position.y.ToString(CultureInfo.InvariantCulture));
                    statusReport.PutContents("tz", position.z.ToString(CultureInfo.InvariantCulture));

                    statusReport.PutContents("rx", currentEuler.x.ToString(CultureInfo.InvariantCulture));
                    statusReport.PutContents("ry", currentEuler.y.ToString(CultureInfo.InvariantCulture));
                    statusReport.PutContents("rz", currentEuler.z.ToString(CultureInfo.InvariantCulture));

                    _remoteSimControl.PostStatus(statusReport);

                    // The stored pose is the one just sent, so small drifts add up until together
                    // they cross the threshold and are sent.
                    _lastNotifiedPositions[key] = position;
                    _lastNotifiedRotations[key] = currentEuler;
                    anyChanged = true;
                }
            }

            // The throttle clock moves only when something was posted, so a quiet step leaves the
            // gate open for the next step. When there are no objects, the heartbeat clock never
            // advances.
            if (anyChanged)
            {
                UpdateLastNotificationTime();
                if (heartbeatCondition) lastHeartbeatTime = currentTime;
            }
        }

        //Check for differences between two transforms
        protected bool HasChanged(Transform t1, Transform t2)
        {
            // A missing transform on either side counts as unchanged.
            if (t1 == null || t2 == null) return false;
            return ((t1.position.x != t2.position.x) ||
                (t1.position.y != t2.position.y) ||
                (t1.position.z != t2.position.z) || 
                (t1.rotation.eulerAngles.x != t2.rotation.eulerAngles.x) ||
                (t1.rotation.eulerAngles.y != t2.rotation.eulerAngles.y) ||
                (t1.rotation.eulerAngles.z != t2.rotation.eulerAngles.z));
        }

        //Check for time since last notification
        protected bool CanNotify()
        {
            // Unlike the robot module this uses >=, so with the default of 100 a gap of exactly
            // 100 ms allows a post.
            return ((BraverexSimTime.CurrentTimeMillis - lastNotificationTime) >= maxRemoteNotificationPeriod);
        }

        protected void UpdateLastNotificationTime()
        {
            lastNotificationTime = BraverexSimTime.CurrentTimeMillis;
        }


        /// <summary>
        /// Any axis missing from the JSON stays 0.
        /// </summary>
        public class Point3
        {
            public float X { get; set; }
            public float Y { get; set; }
            public float Z { get; set; }
        }
    }
}
