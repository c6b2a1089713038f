/*
 * Hosts the phone camera's vision modules for the simulated robot, on the robot's root object. On
 * Start it takes the smartphone from BraverexFramework and the phone's front camera, and starts
 * the camera stream, blob tracking and object detection components found on that smartphone,
 * giving each the camera when it has none. Once per status period of the remote control module's
 * frequency mode it runs a blob scan and an object detection scan, which is where their statuses
 * are posted, and every frame it lets the camera stream send a frame when one is due.
 * UIController shows the front camera's render texture as the robot's point of view; it looks the
 * camera up under "smartphone/smartphone_frontCam" when it is not set yet.
 */
using UnityEngine;
using Braverex.Manager;
using Braverex.Simulator;

namespace Braverex.Modules
{
    /// <summary>
    /// Order 500 makes Unity call this component after scripts with a lower execution order, so
    /// BraverexFramework has made its manager when Start runs.
    /// </summary>
    [DefaultExecutionOrder(500)]
    public class VisionModule : ASensingModule, IModule
    {
        public GameObject smartphone;
        public Camera smartphoneCamera;
        protected BraverexManager m;

        private CameraStreamModule _cameraStream;
        private BlobTrackingModule _blobTracking;
        private ObjectDetectionModule _objectDetection;

        private IRemoteControlModule _rcmodule;

        private static long _SLOW_REMOTE_NOTIFICATION_PERIOD = 1000;
        private static long _MID_REMOTE_NOTIFICATION_PERIOD = 500;
        private static long _FAST_REMOTE_NOTIFICATION_PERIOD = 250;
        private static long _MAX_REMOTE_NOTIFICATION_PERIOD = 50;

        public VisionModule() : base(_MAX_REMOTE_NOTIFICATION_PERIOD)
        {
        }

        public string GetModuleInfo()
        {
            return "Unity Vision Module";
        }

        public string GetModuleVersion()
        {
            return "1.0.0";
        }

        public void Shutdown()
        {
            // Null checks let this run even when Startup never happened or a module is absent,
            // which matters because OnDestroy always calls it.
            if (_cameraStream != null) _cameraStream.Shutdown();
            if (_blobTracking != null) _blobTracking.Shutdown();
            if (_objectDetection != null) _objectDetection.Shutdown();
        }

        void OnDestroy()
        {
            Shutdown();
        }

        public void Start()
        {
            var rob = GetComponent<BraverexFramework>();
            smartphone = rob.smartphone;
            Startup(rob.GetBraverexManager());
        }

        /// <summary>
        /// All three modules are optional. A camera set on a module in the Inspector is kept.
        /// </summary>
        public void Startup(BraverexManager manager)
        {
            this.m = manager;
            _rcmodule = (IRemoteControlModule)m.GetModuleInstance(typeof(IRemoteControlModule));

            if (smartphoneCamera == null)
            {
                Transform camTransform = smartphone.transform.Find("smartphone_frontCam");
                if (camTransform != null) smartphoneCamera = camTransform.GetComponent<Camera>();
            }

            _cameraStream = smartphone.GetComponent<CameraStreamModule>();
            if (_cameraStream != null)
            {
                if (_cameraStream.smartphoneCamera == null) _cameraStream.smartphoneCamera = smartphoneCamera;
                _cameraStream.Startup(m);
            }

            _blobTracking = smartphone.GetComponent<BlobTrackingModule>();
            if (_blobTracking != null)
            {
                if (_blobTracking.SmartphoneCamera == null) _blobTracking.SmartphoneCamera = smartphoneCamera;
                _blobTracking.Startup(m);
            }

            _objectDetection = smartphone.GetComponent<ObjectDetectionModule>();
            if (_objectDetection != null)
            {
                if (_objectDetection.SmartphoneCamera == null) _objectDetection.SmartphoneCamera = smartphoneCamera;
                _objectDetection.Startup(m);
            }
        }

        /// <summary>
        /// A scan casts many rays, so scans follow the status period: one per 500 ms in NORMAL
        /// mode, the first once 500 ms of sim time have passed. The modules' own throttles are
        /// then open at each scan.
        /// </summary>
        void FixedUpdate()
        {
            // While a lockstep run is paused, nothing is scanned or reported.
            if (BraverexSimContext.LockstepMode && BraverexSimContext.LockstepPaused)
                return;

            UpdateScanPeriod();
            if (!CanNotify())
                return;

            UpdateSubmodules();
            UpdateLastNotificationTime();
        }

        /// <summary>
        /// LOW gives 1000 ms, NORMAL 500, HIGH 250 and MAX 50; UNLIMITED, any other mode and no
        /// remote control module give 50.
        /// </summary>
        private void UpdateScanPeriod()
        {
            if (_rcmodule == null) return;

            switch (_rcmodule.GetFrequencyMode())
            {
                case FrequencyMode.LOW: RemoteNotificationPeriod = _SLOW_REMOTE_NOTIFICATION_PERIOD; break;

                case FrequencyMode.NORMAL: RemoteNotificationPeriod = _MID_REMOTE_NOTIFICATION_PERIOD; break;

                case FrequencyMode.HIGH: RemoteNotificationPeriod = _FAST_REMOTE_NOTIFICATION_PERIOD; break;

                case FrequencyMode.MAX: RemoteNotificationPeriod = _MAX_REMOTE_NOTIFICATION_PERIOD; break;

                default: RemoteNotificationPeriod = _MAX_REMOTE_NOTIFICATION_PERIOD; break;
            }
        }

        public void UpdateSubmodules()
        {
            if (_blobTracking != null) _blobTracking.UpdateScan();
            if (_objectDetection != null) _objectDetection.UpdateDetection();
        }

        /// <summary>
        /// The stream paces itself on the frame time, which in a lockstep run only advances while
        /// steps run.
        /// </summary>
        void Update()
        {
            if (_cameraStream != null) _cameraStream.UpdateStream();
        }
    }
}
