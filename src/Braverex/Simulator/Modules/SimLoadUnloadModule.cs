/*
 * Handles the remote commands SIM-LOAD-ITEM and SIM-UNLOAD-ITEM and reports each robot's load
 * status back through RemoteSimControl. At Startup it maps each child of SpawnedRobots by its
 * BraverexIDX, and commands find robots by that id. Each FixedUpdate posts a SIM-LOADED-ITEM status
 * per robot, but only once maxRemoteNotificationPeriod milliseconds of simulated time have passed
 * since the last report. Nothing is sent while the lockstep mode is paused.
 */
using System.Collections.Generic;
using Braverex.Modules.Commands;
using Braverex.Simulator.Commands;
using Braverex.Simulator.Scenes.Objects;
using UnityEngine;
using System.Globalization;

namespace Braverex.Simulator.Modules
{
    /// <summary>
    /// An execution order of 500 makes Start run after scripts with the default order, which gives
    /// the robots time to be spawned first.
    /// </summary>
    [DefaultExecutionOrder(500)]
    [RequireComponent(typeof(RemoteSimControl))]
    public class SimLoadUnloadModule : MonoBehaviour
    {
        /// <summary>
        /// Robots are keyed by BraverexIDX, and a repeated index makes Dictionary.Add throw at
        /// startup. Robots spawned after Startup are not in this map.
        /// </summary>
        private Dictionary<int, Transform> SpawnedRobotTransforms = new Dictionary<int, Transform>();

        private Dictionary<int, Transform> _LastRobotTransforms = new Dictionary<int, Transform>();

        private RemoteSimControl _remoteSimControl;
        public GameObject SpawnedRobots;

        /// <summary>
        /// The minimum gap in milliseconds between status reports. The comparison is strict, so a
        /// value of 100 means a report needs more than 100 ms since the last one.
        /// </summary>
        public int maxRemoteNotificationPeriod;
        private long lastNotificationTime = 0;
        
        public float positionScaleFactor = 100f;

        // Use this for initialization
        void Start()
        {
            Startup();
        }

        /// <summary>
        /// If the field is unset, it looks up a scene object named "SpawnedRobots". If none is
        /// found, the map stays empty and commands for any id throw.
        /// </summary>
        void Startup()
        {
            _remoteSimControl = GetComponent<RemoteSimControl>();

            if (SpawnedRobots == null)
            {
                SpawnedRobots = GameObject.Find("SpawnedRobots");
            }

            if (SpawnedRobots != null)
            {
                foreach (Transform robotTransform in SpawnedRobots.transform)
                {
                    // Every spawned robot must carry a BraverexFramework, or this line throws.
                    var robotIdx = robotTransform.gameObject.GetComponent<BraverexFramework>().BraverexIDX;
                    SpawnedRobotTransforms.Add(robotIdx, robotTransform);
                }

                _LastRobotTransforms = SpawnedRobotTransforms;
            }

            _remoteSimControl.RegisterCommand("SIM-LOAD-ITEM", (c, rcmodule) =>
            {
                // int.Parse throws when "id" is missing or not a number. A number with no matching
                // robot makes the dictionary lookup throw.
                int id = int.Parse(c.Parameters["id"]);
                LoadItemOnRobot(id);
            });
            
            _remoteSimControl.RegisterCommand("SIM-UNLOAD-ITEM", (c, rcmodule) =>
            {
                int id = int.Parse(c.Parameters["id"]);
                UnloadItemOnRobot(id);
            });
        }

        private void LoadItemOnRobot(int robotIdx)
        {
            // Robots without an ItemLoadController ignore the command. Any further zone checks
            // happen inside ItemLoadController.
            var gameObject = SpawnedRobotTransforms[robotIdx].gameObject;

            if (gameObject.GetComponent<ItemLoadController>() == null)
            {
                return;
            }
            
            gameObject.GetComponent<ItemLoadController>().LoadZoneItem();
        }

        private void UnloadItemOnRobot(int robotIdx)
        {
            var gameObject = SpawnedRobotTransforms[robotIdx].gameObject;

            if (gameObject.GetComponent<ItemLoadController>() == null)
            {
                return;
            }
            
            gameObject.GetComponent<ItemLoadController>().UnloadItem();
        }

        private void FixedUpdate()
        {
            // Reports stop while lockstep mode is paused, so no status is posted for a frozen
            // simulation.
            if (BraverexSimContext.LockstepMode)
                if (BraverexSimContext.LockstepPaused)
                    return;

            NotifyRobotLoadStatus();
        }

        public void NotifyRobotLoadStatus()
        {
            var hasChanges = false;

            // lastNotificationTime is updated only after the loop, so once the period has passed
            // every robot is reported in the same pass.
            foreach (var entry in SpawnedRobotTransforms)
            {
                if (_remoteSimControl != null)
                {
                    if (CanNotify())
                    {
                        var loadControl = entry.Value.gameObject.GetComponent<ItemLoadController>(); 
                        // A robot without an ItemLoadController is skipped.
                        if (loadControl == null)
                        {
                            continue;
                        }
                        
                        var loaded = loadControl.IsLoaded();
                        
                        var status = new Status("SIM-LOADED-ITEM");
                        status.PutContents("id", entry.Key.ToString());
                        // The status is posted on every allowed tick whether or not the state has
                        // changed, so the remote side receives steady updates.
                        status.PutContents("loaded", loaded.ToString(CultureInfo.InvariantCulture));
                        _remoteSimControl.PostStatus(status);

                        hasChanges = true;
                    }
                }
            }

            // The clock is reset only when at least one report was sent.
            if (hasChanges)
            {
                _LastRobotTransforms = SpawnedRobotTransforms;
                UpdateLastNotificationTime();
            }
        }

        //-----------------------------------------------------------------
        //    Determines wheter has changed 
        //------------------------------------------------------------------
        protected bool HasChanged(Transform t1, Transform t2)
        {
            var lc1 = t1.gameObject.GetComponent<ItemLoadController>();
            var lc2 = t2.gameObject.GetComponent<ItemLoadController>();
            
            return lc1.IsLoaded() != lc2.IsLoaded();
        }

        protected bool CanNotify()
        {
            return BraverexSimTime.CurrentTimeMillis - lastNotificationTime > maxRemoteNotificationPeriod;
        }

        protected void UpdateLastNotificationTime()
        {
            lastNotificationTime = BraverexSimTime.CurrentTimeMillis;
        }
    }
}
