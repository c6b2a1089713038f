/*
 * Logs each movement of the robot as one CSV row. A wheel-status listener stores the latest target
 * velocity of each wheel and derives whether the robot is moving. Each frame, Update compares that
 * flag with its own copy. On the start edge it records position, body rotation and time. On the
 * stop edge it computes distance, yaw change and duration and appends a row. Start registers the
 * listener through Startup, then creates the file named after the scene and the start time.
 */
using Braverex.Manager;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Braverex.Modules {
    /// <summary>
    /// Left and right statuses arrive as separate events, so each field holds the value from that
    /// wheel's last event.
    /// </summary>
    public class MovementLoggerListener : IWheelStatusListener {
        public float LeftWheelTargetVel = 0, RightWheelTargetVel = 0;
        public bool IsMoving = false;

        public void OnWheelMovement(WheelStatus wheelStatus) {
            if (wheelStatus.GetId().Equals(WheelStatus.WheelStatusId.Left)) {
                LeftWheelTargetVel = wheelStatus.GetTargetAngularVelocity();
            }

            if (wheelStatus.GetId().Equals(WheelStatus.WheelStatusId.Right)) {
                RightWheelTargetVel = wheelStatus.GetTargetAngularVelocity();
            }

            // Moving if either wheel has a non-zero target. For example, left 0 and right 30
            // counts as moving; only both at 0 counts as stopped. The two tests cover every case
            // and never both apply.
            if (LeftWheelTargetVel != 0 || RightWheelTargetVel != 0) {
                IsMoving = true;
            }

            if (LeftWheelTargetVel == 0 && RightWheelTargetVel == 0) {
                IsMoving = false;
            }
        }
    }

    public class MovementLoggingModule : MonoBehaviour, ILoggingModule {
        protected readonly string TAG = "MOVEMENT LOGGER";

        protected BraverexManager m;
        private IRob _rob;
        /// <summary>
        /// Created with the module and registered in Startup. Its fields are polled rather than
        /// pushed, so changes between two frames are seen only at the next Update.
        /// </summary>
        private MovementLoggerListener _loggerListener = new MovementLoggerListener();

        private Vector3 _braverexStartPosition;
        private Quaternion _braverexStartRotation;
        private System.DateTime _braverexStartDT;

        private Vector3 _braverexEndPosition;
        private Quaternion _braverexEndRotation;
        private System.DateTime _braverexEndDT;

        /// <summary>
        /// The wheel targets seen in the previous frame. The row uses these because on the stop
        /// frame the listener already holds zeros.
        /// </summary>
        private float _lastLeftPW, _lastRightPW;

        private bool _isMoving = false;

        private string _logPath;

        public string GetModuleInfo() {
            return TAG;
        }

        public string GetModuleVersion() {
            return "v1.0";
        }

        public void Shutdown() { }

        public void Start() {
            BraverexFramework braverexFrameworkInstance = GetComponent<BraverexFramework>();

            m = braverexFrameworkInstance.GetBraverexManager();

            Startup(m);

            // The file name combines the scene name and the local start time to the second, for
            // example "Level1_movement_log_2000-01-31_13-05-09.csv". Each run therefore normally
            // gets a new file.
            _logPath = Application.persistentDataPath + "/" + SceneManager.GetActiveScene().name + "_movement_log_" + System.DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + ".csv";
            CreateLogCSV(_logPath);
        }

        public void Startup(BraverexManager manager) {
            _rob = manager.GetIRob();
            _rob.AddWheelStatusListener(_loggerListener);
        }

        // Update is called once per frame
        public void Update() {
            // Start edge: the pose and time are captured only when the listener turns to moving.
            // Two movements with no stop seen between frames are logged as one.
            if (!_isMoving && _loggerListener.IsMoving) {
                _isMoving = true;
                _braverexStartPosition = gameObject.transform.position;
                // Position comes from the root transform, but rotation comes from the
                // "bodyWrapper" child.
                _braverexStartRotation = transform.Find("bodyWrapper").rotation;
                _braverexStartDT = System.DateTime.Now;
            }

            if (_isMoving && !_loggerListener.IsMoving) {
                _isMoving = false;
                _braverexEndPosition = gameObject.transform.position;
                _braverexEndRotation = transform.Find("bodyWrapper").rotation;
                _braverexEndDT = System.DateTime.Now;
                float distance = Vector3.Distance(_braverexEndPosition, _braverexStartPosition);
                // The change is the shortest absolute difference between the Euler yaw values.
                // For example, a turn from 30 to 120 degrees logs 90.
                float rotationAngs = System.Math.Abs(Mathf.DeltaAngle(_braverexStartRotation.eulerAngles.y, _braverexEndRotation.eulerAngles.y));

                // Uses wall-clock time, so the duration includes any time the simulation was
                // paused between the two edges.
                double duration = (_braverexEndDT - _braverexStartDT).TotalSeconds;

                StringBuilder log = new StringBuilder();
                // Fields are separated by "; ". Numbers use the current culture's ToString, and
                // milliseconds follow a comma.
                log.Append(_braverexStartDT.ToString("HH:mm:ss,fff") + "; ");
                log.Append(_braverexEndDT.ToString("HH:mm:ss,fff") + "; ");
                log.Append(_braverexStartPosition.x.ToString() + "; ");
                log.Append(_braverexStartPosition.y.ToString() + "; ");
                log.Append(_braverexStartPosition.z.ToString() + "; ");
                log.Append(_braverexEndPosition.x.ToString() + "; ");
                log.Append(_braverexEndPosition.y.ToString() + "; ");
                log.Append(_braverexEndPosition.z.ToString() + "; ");
                // These still hold the last non-zero targets, because they are refreshed only at
                // the end of Update, after this row is built.
                log.Append(_lastLeftPW.ToString() + "; ");
                log.Append(_lastRightPW.ToString()+ "; ");
                // Roll is taken from z, pitch from x and yaw from y, matching the header order.
                log.Append(_braverexStartRotation.eulerAngles.z.ToString() + "; ");
                log.Append(_braverexStartRotation.eulerAngles.x.ToString() + "; ");
                log.Append(_braverexStartRotation.eulerAngles.y.ToString() + "; ");
                log.Append(_braverexEndRotation.eulerAngles.z.ToString() + "; ");
                log.Append(_braverexEndRotation.eulerAngles.x.ToString() + "; ");
                log.Append(_braverexEndRotation.eulerAngles.y.ToString() + "; ");
                log.Append(distance.ToString() + "; ");
                log.Append(rotationAngs.ToString() + "; ");
                log.Append(duration.ToString() + "\n");

                File.AppendAllText(_logPath, log.ToString());
            }

            // Refreshed every frame after the stop check, so the next stop row sees the velocities
            // from the frame before it.
            _lastLeftPW = _loggerListener.LeftWheelTargetVel;
            _lastRightPW = _loggerListener.RightWheelTargetVel;
        }

        /// <summary>
        /// The header is written only if the file does not exist yet; later rows are appended by
        /// Update.
        /// </summary>
        public void CreateLogCSV(string path) {
            if (!File.Exists(path)) {
                Debug.Log(path);
                File.WriteAllText(path, "startTime; endTime; startX; startY; startZ; endX; endY; endZ; leftPW; rightPW; startRoll; startPitch; startYaw; endRoll; endPitch; endYaw; distance_cm; rotation_angles; duration_s\n");
            }
        }
    }
}
