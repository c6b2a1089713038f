/*
 * Hosts the smartphone's sensors for the simulated robot. On Start it takes the smartphone from
 * BraverexFramework, looks up the remote control module and starts the accel, orientation, battery
 * and brightness components found on that smartphone. Every physics step it asks each to update,
 * which is where their status messages are posted, and mirrors the readings into public fields.
 * Authentication of a remote connection resets their first-report flags, and Shutdown undoes the
 * subscriptions.
 */
using UnityEngine;
using Braverex.Manager;
using Braverex.Modules.Commands;
using Braverex.Simulator;

namespace Braverex.Modules
{
    /// <summary>
    /// Order 500 makes Unity call this component after scripts with a lower execution order,
    /// including default ones at 0.
    /// </summary>
    [DefaultExecutionOrder(500)]
    public class SensingModule : MonoBehaviour, IModule, IRemoteListener
    {
        private static string TAG = "Sensing Module";
        public GameObject smartphone;
        protected BraverexManager m;


        [Header("Orientation")]
        private OrientationModule _orientationSensor;
        public float roll, pitch, yaw;

        [Header("Acceleration")]
        private AccelModule _accelSensor;
        public Vector3 acceleration;

        [Header("Battery")]
        private BatteryModule _batterySensor;
        public float batteryLevel;

        [Header("Brightness")]
        private BrightnessModule _brightnessSensor;
        public float brightness, brightnessRaw;

        private IRemoteControlModule _rcmodule;

        public string GetModuleInfo()
        {
            return "Unity Sensing Module";
        }

        public string GetModuleVersion()
        {
            return "1.0.0";
        }

        public void Shutdown()
        {
            // Null checks let this run even when Startup never happened or optional sensors are
            // absent, which matters because OnDestroy always calls it.
            if (_rcmodule != null) _rcmodule.Unsuscribe(this);
            if (_accelSensor != null) _accelSensor.Shutdown();
            if (_orientationSensor != null) _orientationSensor.Shutdown();
            if (_batterySensor != null) _batterySensor.Shutdown();
            if (_brightnessSensor != null) _brightnessSensor.Shutdown();
        }

        void OnDestroy()
        {
            Shutdown();
        }

        public void OnResponse(Response r) { /*Nothing to do*/ }

        public void OnStatus(Status s) { /*Nothing to do*/ }
        public void OnConnection(int connNumber) { /* Nothing to do */ }
        public void OnDisconnection(int connNumber) { /* Nothing to do */ }

        /// <summary>
        /// A newly authenticated client gets fresh first reports instead of waiting for a value
        /// change.
        /// </summary>
        public void OnAuthentication(int connNumber)
        {
            ResetStatusReporting();
        }

        public void ResetStatusReporting()
        {
            if (_accelSensor != null) _accelSensor.ResetStatusReporting();
            if (_orientationSensor != null) _orientationSensor.ResetStatusReporting();
            if (_batterySensor != null) _batterySensor.ResetStatusReporting();
            if (_brightnessSensor != null) _brightnessSensor.ResetStatusReporting();
        }

        public void Start()
        {
            var rob = GetComponent<BraverexFramework>();
            smartphone = rob.smartphone;
            Startup(rob.GetBraverexManager());
        }

        public void Startup(BraverexManager manager)
        {
            this.m = manager;
            _rcmodule = (IRemoteControlModule)m.GetModuleInstance(typeof(IRemoteControlModule));
            if (_rcmodule != null)
            {
                _rcmodule.Suscribe(this);
            }

            // Accel and orientation must exist on the smartphone: GetComponent returns null when
            // they don't and the following call throws. Battery and brightness are optional.
            _accelSensor = smartphone.GetComponent<AccelModule>();
            _accelSensor.Startup(m);

            _orientationSensor = smartphone.GetComponent<OrientationModule>();
            _orientationSensor.Startup(m);

            _batterySensor = smartphone.GetComponent<BatteryModule>();
            if (_batterySensor != null)
            {
                _batterySensor.Startup(m);
            }

            _brightnessSensor = smartphone.GetComponent<BrightnessModule>();
            if (_brightnessSensor != null)
            {
                _brightnessSensor.Startup(m);
            }

        }

        void FixedUpdate()
        {
            // While a lockstep run is paused, no sensor is updated or reported, so the readings
            // keep their last values.
            if (BraverexSimContext.LockstepMode && BraverexSimContext.LockstepPaused)
                return;

            UpdateSubmodules();
        }

        public void UpdateSubmodules()
        {
            if (_batterySensor != null)
            {
                _batterySensor.UpdateBatteryPercentage();
                batteryLevel = _batterySensor.CurrentBattery;
            }
            
            // Orientation axes map as roll from z, pitch from x and yaw from y.
            _orientationSensor.UpdateOrientation();
            roll = _orientationSensor.LastOrientation.z;
            pitch = _orientationSensor.LastOrientation.x;
            yaw = _orientationSensor.LastOrientation.y;

            _accelSensor.UpdateAccel();
            acceleration = _accelSensor.Acceleration;

            if (_brightnessSensor != null)
            {
                _brightnessSensor.UpdateBrightness();
                brightness = _brightnessSensor.LastBrightnessValue;
                brightnessRaw = _brightnessSensor.LastBrightnessRawValue;
            }

        }

    }
}
