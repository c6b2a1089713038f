/*
 * Keeps a map from each robot's BraverexFramework index to its root transform, moves a robot when a
 * SIM-LOCATION-SET command arrives through RemoteSimControl, and on every physics step posts a
 * SIM-LOCATION status per robot carrying position and Euler rotation. Positions are multiplied by
 * positionScaleFactor when reported and divided by it when set, so with the default of 100 a
 * client value of 150 places the robot at 1.5 scene units. The map is filled once in Startup, so
 * robots added under the parent later are neither reported nor movable. Reports stop while
 * lockstep mode is paused.
 */
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;
using Braverex.Modules.Commands;
using Braverex.Simulator.Commands;
using UnityEngine;

using Braverex.Modules;

namespace Braverex.Simulator
{
    /// <summary>
    /// Order 500 runs these callbacks after default-order scripts and after RemoteSimControl at
    /// -1000, so robots moved by commands executed in a FixedUpdate are reported with their new
    /// pose in that same step.
    /// </summary>
    [DefaultExecutionOrder(500)]
    [RequireComponent(typeof(RemoteSimControl))]
    public class SimLocationModule : MonoBehaviour
    {
        /// <summary>
        /// Filled only in Startup; two robots with the same BraverexIDX make Dictionary.Add throw
        /// there.
        /// </summary>
        private Dictionary<int, Transform> SpawnedRobotTransforms = new Dictionary<int, Transform>();
        private Dictionary<int, Transform> _LastRobotTransforms = new Dictionary<int, Transform>();

        private RemoteSimControl _remoteSimControl;

        public GameObject SpawnedRobots;	//Parent gameobject of the spawned robots
        /// <summary>
        /// Must be non-zero, since incoming positions are divided by it.
        /// </summary>
        public float positionScaleFactor = 100; // Multiplying factor for readjust distance values
        //This parameters sets the time between HTTP-JSONRPC notifications
        //of the robots spawned so that they are updated in real time in other machines.
        public int maxRemoteNotificationPeriod;
        /// <summary>
        /// Milliseconds from BraverexSimTime.CurrentTimeMillis at the last pass that posted anything.
        /// With maxRemoteNotificationPeriod left at the int default of 0, a pass posts whenever
        /// that clock has advanced at all since the previous post.
        /// </summary>
        private long lastNotificationTime = 0;

        private void Start()
        {
            Startup();
        }

        private void Startup()
        {
            //Get RemoteSimControl module
            _remoteSimControl = GetComponent<RemoteSimControl>();
            //Get robot list from scene
            if (SpawnedRobots == null) {
               // Falls back to a scene lookup by name when the field was not set in the inspector;
               // if neither yields an object the map stays empty and every SIM-LOCATION-SET fails
               // on lookup.
               SpawnedRobots = GameObject.Find("SpawnedRobots");
            }
            if(SpawnedRobots != null) {
                // Iterating a Transform visits only its direct children, and each one must carry a
                // BraverexFramework or reading BraverexIDX throws.
                foreach (Transform tsf in SpawnedRobots.transform) {
                    //Gets ID from BraverexFramework
                    int robidx = tsf.gameObject.GetComponent<BraverexFramework> ().BraverexIDX;
                    SpawnedRobotTransforms.Add(robidx, tsf);
                }
                // This copies the reference, so both fields name the same dictionary from here on;
                // the assignment after each notification pass does the same.
                _LastRobotTransforms = SpawnedRobotTransforms;
            }

            //Registers to RemoteSimControl
            _remoteSimControl.RegisterCommand("SIM-LOCATION-SET", (Command c, RemoteSimControl rcmodule) =>
            {
                // A non-numeric id makes int.Parse throw; RemoteSimControl catches exceptions from
                // executors and logs them, so the command is simply dropped.
                int idx = int.Parse(c.Parameters["id"]);
                
                Point3 position = null;
                Point3 rotation = null;
                
                // The literal "{}" means leave that part unchanged: the Point3 stays null and
                // MoveRobot keeps the current value. Any other text is parsed as JSON such as
                // {"X":100,"Y":0,"Z":50}, and Newtonsoft matches the property names without regard
                // to case.
                if(c.Parameters["position"] != "{}") {
                    position = JsonConvert.DeserializeObject<Point3>(c.Parameters["position"]);
                }
                if(c.Parameters["rotation"] != "{}") {
                    rotation = JsonConvert.DeserializeObject<Point3>(c.Parameters["rotation"]);
                }

                SetRobotLocation(idx, position, rotation);
            });
        }

        /// <summary>
        /// Regular interval of time that executes the monitoring. This method is invoked by the Unity engine.
        /// </summary>
        void FixedUpdate()
        {
            // While lockstep is paused no reports are sent, so clients receive poses only while
            // steps are running.
            if (BraverexSimContext.LockstepMode && BraverexSimContext.LockstepPaused) {
                return;
            }

            this.NotifyRobotLocations();
        }

        public void SetRobotLocation(int idx, Point3 position, Point3 rotation)
        {
            // An unknown index throws KeyNotFoundException, which RemoteSimControl logs.
            var robot = SpawnedRobotTransforms[idx].gameObject;
            MoveRobot(robot, position, rotation);
        }

        // Based on the tenant code from:
        // https://forum.unity.com/threads/set-a-rigidbodys-position-through-scripting.851184/
        public void MoveRobot(GameObject robot, Point3 position, Point3 rotation)
        {
            Vector3 pos;
            Vector3 rot;

            // The current position is already in scene units, so it is not divided by the factor.
            if (position==null) {
                pos = robot.transform.position;
            }
            else {
                pos = new Vector3(position.X, position.Y, position.Z);
                pos /= positionScaleFactor;
            }
            if (rotation==null) {
                rot = robot.transform.rotation.eulerAngles;
            }
            else {
                // Rotation is taken as Euler angles in degrees, without scaling.
                rot = new Vector3(rotation.X, rotation.Y, rotation.Z);
            }

            var braverexFramework = robot.GetComponent<BraverexFramework>();
            // Stopping the motors ends any drive in progress before the teleport; robots without
            // an IRob skip this step.
            if(braverexFramework.GetIRob() != null) {
                braverexFramework.GetIRob().StopMotors();
            }

            // Both the body and the smartphone lose all velocity, so the robot arrives at rest
            // instead of keeping its old momentum.
            var rigidBody = robot.GetComponent<Rigidbody>();
            rigidBody.angularVelocity = Vector3.zero;
            rigidBody.linearVelocity = Vector3.zero;
            var smartphoneRigidBody = braverexFramework.smartphone.GetComponent<Rigidbody>();
            smartphoneRigidBody.angularVelocity = Vector3.zero;
            smartphoneRigidBody.linearVelocity = Vector3.zero;

            var pusherBody = robot.GetComponent<PusherModule>();
            Rigidbody pusherBodyRb = null;
            // A robot with PusherModule must have a body/pusher/fake_collider child with a
            // Rigidbody, or Find returns null and the GetComponent call throws.
            if ((pusherBody!=null)){//pusher is open by default so we need to stop it.
                pusherBodyRb = robot.transform.Find("body/pusher/fake_collider").GetComponent<Rigidbody>();
                pusherBodyRb.angularVelocity = Vector3.zero;
                pusherBodyRb.linearVelocity = Vector3.zero;
                pusherBodyRb.constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation;
            }
            Rigidbody pusherObjectsBodyRb = null;
            if ((robot.GetComponent<ObjectPusherModule>() != null))
            {//pusher object is open by default so we need to stop it.
                pusherObjectsBodyRb = robot.transform.Find("body/pusher_objects/fake_collider").GetComponent<Rigidbody>();
                pusherObjectsBodyRb.angularVelocity = Vector3.zero;
                pusherObjectsBodyRb.linearVelocity = Vector3.zero;
                pusherObjectsBodyRb.constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation;
            }
            // Every rigidbody involved is frozen around the transform write and then released with
            // None, which replaces whatever constraints it had before the move.
            rigidBody.constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation;
            smartphoneRigidBody.constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation;

            // Only the root is placed; the pusher parts, found by path under the root, move with
            // it.
            robot.transform.position = pos;
            robot.transform.rotation = Quaternion.Euler(rot);

            if (pusherBodyRb != null)
            {
                pusherBodyRb.constraints = RigidbodyConstraints.None;
            }
            if (pusherObjectsBodyRb != null)
            {
                pusherObjectsBodyRb.constraints = RigidbodyConstraints.None;
            }
            rigidBody.constraints = RigidbodyConstraints.None;
            smartphoneRigidBody.constraints = RigidbodyConstraints.None;
        }

        public void NotifyRobotLocations()
        {
            bool somethingToNotify = false;
            // CanNotify is checked inside the loop but the timestamp is updated only after it, so
            // once the period has elapsed every robot is posted in the same pass. Example: period
            // 100, last post at 1000 ms, clock at 1150 ms; 150 > 100, so all robots are sent and
            // the stamp becomes 1150.
            foreach(KeyValuePair<int,Transform> t in SpawnedRobotTransforms) {
                if ((_remoteSimControl != null) && (CanNotify()))
                {
                    var tsf = t.Value;
                    // Sent in client units: a world x of 1.5 is reported as 150 with the default
                    // factor.
                    var position = tsf.position * positionScaleFactor;

                    Status statusReport = new Status ("SIM-LOCATION");
                    statusReport.PutContents("id", t.Key.ToString());
                    // The invariant culture keeps a dot as the decimal separator, whatever the
                    // machine's locale.
                    statusReport.PutContents("tx", position.x.ToString (CultureInfo.InvariantCulture));
                    statusReport.PutContents("ty", position.y.ToString (CultureInfo.InvariantCulture));
                    statusReport.PutContents("tz", position.z.ToString (CultureInfo.InvariantCulture));

                    statusReport.PutContents ("rx", tsf.rotation.eulerAngles.x.ToString (CultureInfo.InvariantCulture));
                    statusReport.PutContents ("ry", tsf.rotation.eulerAngles.y.ToString (CultureInfo.InvariantCulture));
                    statusReport.PutContents ("rz", tsf.rotation.eulerAngles.z.ToString (CultureInfo.InvariantCulture));

                    _remoteSimControl.PostStatus (statusReport);

                    somethingToNotify = true;
                }
            }
            if (somethingToNotify) {
                _LastRobotTransforms = SpawnedRobotTransforms;
                UpdateLastNotificationTime();
            }
        }

        //Check for differences between two transforms
        protected bool HasChanged(Transform t1, Transform t2)
        {
            // Compares exact float components, so any drift at all counts as a change.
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
            // The comparison is strict: with a period of 100, a gap of exactly 100 ms does not yet
            // allow a post.
            return ((BraverexSimTime.CurrentTimeMillis - lastNotificationTime) > maxRemoteNotificationPeriod);
        }

        protected void UpdateLastNotificationTime()
        {
            lastNotificationTime = BraverexSimTime.CurrentTimeMillis;
        }


        /// <summary>
        /// JSON shape of the position and rotation parameters; any axis missing from the JSON stays
        /// 0.
        /// </summary>
        public class Point3
        {
            public float X { get; set; }
            public float Y { get; set; }
            public float Z { get; set; }
        }
    }
}
