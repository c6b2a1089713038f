/*
 * Derives the smartphone's acceleration from its Rigidbody velocity between physics steps and
 * reports it through the base's throttled notifications. UpdateAccel must run once per fixed step
 * after Startup, as SensingModule does, because it keeps the previous step's velocity.
 */
using Braverex.Manager;
using Braverex.Modules.Commands;
using Braverex.Simulator;
using UnityEngine;

namespace Braverex.Modules
{
    public class AccelModule : AAccelModule
    {
        protected BraverexManager m;

        public GameObject Smartphone;
        private Rigidbody _smartphoneBody;
        float _threshold;
        bool _calibrating;
        bool _firstAccelReported = false;
        private string _TAG = "UnityAccel";

        public Vector3 Velocity;
        public Vector3 AngularVelocity;
        public Vector3 LastVelocity;

        public Vector3 Acceleration;

        public override void Startup(BraverexManager manager)
        {
            m = manager;
            rcModule = (IRemoteControlModule)m.GetModuleInstance(typeof(IRemoteControlModule));

            // Smartphone must be assigned and carry a Rigidbody before Startup.
            _smartphoneBody = Smartphone.GetComponent<Rigidbody>();
            LastVelocity = new Vector3();
        }

        public override void ResetStatusReporting()
        {
            _firstAccelReported = false;
        }

        public void UpdateAccel()
        {
            // Velocity difference over one fixed step: a change of 0.001 m/s in a 0.02 s step
            // gives 0.05, scaled below to 500. On the first call after Startup LastVelocity is
            // zero, so the whole current velocity counts as the change.
            var delta = (this._smartphoneBody.linearVelocity - LastVelocity) / Time.fixedDeltaTime;
            Acceleration = Smartphone.transform.InverseTransformDirection(delta);
            this.Acceleration *= 10000;
            Velocity = _smartphoneBody.linearVelocity;

            if (!_firstAccelReported || Mathf.Abs((LastVelocity - Velocity).magnitude) >= _threshold)
            {
                _firstAccelReported = true;
                // The local x, z and negated y are sent as x, y and z.
                this.NotifyAcceleration(Acceleration.x, Acceleration.z, -Acceleration.y);
            }
            LastVelocity = _smartphoneBody.linearVelocity;
        }

        public override string GetModuleInfo()
        {
            return "Accel Module";
        }

        public override string GetModuleVersion()
        {
            return "1.0.0";
        }

        public override void Shutdown() { }

        public override void SetDetectionThreshold(int threshold)
        {
            _threshold = threshold;
        }

        public override void SetCalibration(bool activate)
        {
            _calibrating = activate;
        }
    }
}
