/*
 * Drives the two wheels through NWH wheel controllers. A target PW per wheel becomes a target rpm,
 * and a per-wheel PID loop turns the rpm error into motor torque, or brakes hard once the target
 * is zero and the wheel is nearly still. Each physics step copies the shared gains into both
 * wheels, runs the PID when enabled, optionally freezes the body when both wheels are stopped,
 * then reads back rpm, slip and force and integrates an encoder angle. A target set by SetWheelsPW
 * reaches the PID one step later, since its rpm is derived at the end of FixedUpdate.
 */
using System;
using Braverex.Simulator;
using UnityEngine;
using NWH.WheelController3D;


namespace Braverex
{
    /// <summary>
    /// Per-wheel state. The gains and MaxTorque here are overwritten from the controller each
    /// FixedUpdate, so edit the controller's values instead.
    /// </summary>
    [System.Serializable]
    public class WheelControl
    {
        public WheelController WheelController;
        
        public float TargetRPM;
        public float CurrentRPM;

        public int TargetBraverexPW;
        public float CurrentBraverexPW;

        public float CurrentMotorTorque;
        public float CurrentFSlip;
        public float CurrentSSlip;
        public float CurrentForce;

        public bool IsWheelStopped;

        public float MaxTorque;
        /// <summary>
        /// Cumulative, not wrapped to 0-360; always TotalRotations times 360.
        /// </summary>
        public float CurrentRotationDegrees;
        public float TotalRotations { get; set; }

        public float Kp;
        public float Ki;
        public float Kd;
        public float ProportionalError;
        public float IntegralError;
        public float DerivativeError;
        public bool LastInputSet;
        public float LastInput;

        public void ResetWheelEncoder()
        {
            CurrentRotationDegrees = 0;
            TotalRotations = 0;
        }
        
        public void ResetPID()
        {
            ProportionalError = 0;
            IntegralError = 0;
            DerivativeError = 0;
            LastInputSet = false;
            LastInput = 0f;
        }
        
        public float GetRotation()
        {
            return this.CurrentRotationDegrees;
        }
        
        /// <summary>
        /// Returns the PW value derived from measured rpm in UpdateWheelInfo.
        /// </summary>
        public float GetAngularVelocity()
        {
            return CurrentBraverexPW;
        }
        
        /// <summary>
        /// Clears encoder and PID state together.
        /// </summary>
        public void Reset()
        {
            ResetWheelEncoder();
            ResetPID();
        }

        
    }
    
    [DefaultExecutionOrder(0)]
    public class WheelColliderController : ABraverexWheelController
    {
        public bool EnablePID;
        public bool FreezeWhenStopped;
        public float Kp;
        public float Ki;
        public float Kd;
        public float MaxTorque;

        public float RPMDeadzone = 1f;
        public float PWDeadzone = 1f;
        public float RPMPIDCut = 5f;
        
        public WheelControl LeftWheelControl; 
        public WheelControl RightWheelControl; 
        public Rigidbody BraverexBody;
        
        private void Start()
        {
            // Starts fully frozen; in this class only the FreezeWhenStopped path in FixedUpdate
            // releases the body.
            this.BraverexBody.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePosition;
            this.BraverexBody.useGravity = true;
            this.BraverexBody.isKinematic = false;
            
            // Only the left wheel controller's parent object is activated here.
            this.LeftWheelControl.WheelController.transform.parent.gameObject.SetActive(true);
            
            this.LeftWheelControl.Reset();
            this.RightWheelControl.Reset();
        }
        
        //--------------ABraverexWheelController Implementation--------------
        
        public override void SetWheelsPW(int rightWheelPW, int leftWheelPW)
        {
            // Only targets are stored; FixedUpdate turns them into torque.
            this.RightWheelControl.TargetBraverexPW = rightWheelPW;
            this.LeftWheelControl.TargetBraverexPW = leftWheelPW;
        }

        public override void StopWheel(Wheel wheel)
        {
            switch (wheel)
            {
                case Wheel.LEFT:
                    this.LeftWheelControl.TargetBraverexPW = 0;
                    break;
                case Wheel.RIGHT:
                    this.RightWheelControl.TargetBraverexPW = 0;
                    break;
            }
        }

        public override float GetWheelCurrentPW(Wheel wheel)
        {
            // An unmatched Wheel value returns 0.
            var currentPW = 0f;
            
            switch (wheel)
            {
                case Wheel.LEFT:
                    currentPW = this.LeftWheelControl.CurrentBraverexPW;
                    break;
                case Wheel.RIGHT:
                    currentPW = this.RightWheelControl.CurrentBraverexPW;
                    break;
            }
            
            return currentPW;
        }

        public override float GetWheelAngularVelocity(Wheel wheel)
        {
            var angularVelocity = 0f;
            
            switch (wheel)
            {
                case Wheel.LEFT:
                    angularVelocity = this.LeftWheelControl.GetAngularVelocity();
                    break;
                case Wheel.RIGHT:
                    angularVelocity = this.RightWheelControl.GetAngularVelocity();
                    break;
            }
            
            return angularVelocity;
        }

        public override float GetWheelRotation(Wheel wheel)
        {
            var rotationDegrees = 0f;
            
            switch (wheel)
            {
                case Wheel.LEFT:
                    rotationDegrees = this.LeftWheelControl.GetRotation();
                    break;
                case Wheel.RIGHT:
                    rotationDegrees = this.RightWheelControl.GetRotation();
                    break;
            }
            
            return rotationDegrees;
        }
        
        /// <summary>
        /// Same value GetWheelRotation returns.
        /// </summary>
        public override float GetWheelCurrentRotationDegrees(Wheel wheel)
        {
            var rotationDegrees = 0f;
            
            switch (wheel)
            {
                case Wheel.LEFT:
                    rotationDegrees = this.LeftWheelControl.CurrentRotationDegrees;
                    break;
                case Wheel.RIGHT:
                    rotationDegrees = this.RightWheelControl.CurrentRotationDegrees;
                    break;
            }
            
            return rotationDegrees;
        }

        public override void ResetWheelEncoder(Wheel wheel)
        {
            switch (wheel)
            {
                case Wheel.LEFT:
                    this.LeftWheelControl.ResetWheelEncoder();
                    break;
                case Wheel.RIGHT:
                    this.RightWheelControl.ResetWheelEncoder();
                    break;
            }
        }
        
        public override void ResetWheelError(Wheel wheel)
        {
            switch (wheel)
            {
                case Wheel.LEFT:
                    this.LeftWheelControl.ResetPID();
                    break;
                case Wheel.RIGHT:
                    this.RightWheelControl.ResetPID();
                    break;
            }
        }
        
        //--------------Internal Methods--------------

        private void SetWheelMotorTorque(WheelControl wheel, float motorTorque)
        {
            wheel.WheelController.motorTorque = motorTorque;    
        }
        
        private void SetWheelBrakeTorque(WheelControl wheel, float brakeTorque)
        {
            wheel.WheelController.brakeTorque = brakeTorque;
        }
        
        private void ApplyWheelPID(WheelControl wheel)
        {
            var currentRPM = wheel.WheelController.rpm;
            
            // Example: target 100 rpm, measured 60 rpm, Kp 2, Ki and Kd 0 gives torque 80, clamped
            // to MaxTorque if that is lower.
            var error = wheel.TargetRPM - currentRPM; // Calculate error
            var derivativeInput = 0f;
            
            // The derivative uses the change in measured rpm, not in error, so a jump in the
            // target causes no spike. On the first call after ResetPID it is zero.
            if (wheel.LastInputSet)
                derivativeInput = currentRPM - wheel.LastInput;

            wheel.ProportionalError = wheel.Kp * error; // Proportional term
            wheel.IntegralError += wheel.Ki * error * Time.fixedDeltaTime; // Integral term
            wheel.IntegralError =
                Mathf.Clamp(wheel.IntegralError, -1 * wheel.MaxTorque, wheel.MaxTorque); // Anti windup for integral
            wheel.DerivativeError = -1 * wheel.Kd * derivativeInput / Time.fixedDeltaTime; // Minus sign for Gain Scheduling. Derivative term.
            var torque = wheel.ProportionalError + wheel.IntegralError + wheel.DerivativeError; // PID control output

            torque = Mathf.Clamp(torque, -1 * wheel.MaxTorque, wheel.MaxTorque);
            
            // Stored before the stop check, so the derivative history stays current while braking.
            wheel.LastInput = currentRPM;

            if (!wheel.LastInputSet)
                wheel.LastInputSet = true;

            // A zero target with |rpm| within RPMPIDCut (5 by default) turns the motor off and
            // brakes at twice MaxTorque. The integral computed above is still kept.
            if (wheel.TargetRPM == 0 && Math.Abs(wheel.TargetRPM - currentRPM) <= RPMPIDCut)
            {
                SetWheelMotorTorque(wheel, 0f);
                SetWheelBrakeTorque(wheel, this.MaxTorque * 2f);
                wheel.IsWheelStopped = true;
                return;
            }
            
            // The brake must be released here, or the brake torque from an earlier stop would keep
            // holding the wheel.
            SetWheelBrakeTorque(wheel, 0f);

            SetWheelMotorTorque(wheel, torque);
            wheel.IsWheelStopped = false;
        }

        /// <summary>
        /// Called every step, so inspector changes to the controller's gains apply live.
        /// </summary>
        public void UpdatePIDValues(WheelControl wheel)
        {
            wheel.Kp = this.Kp;
            wheel.Ki = this.Ki;
            wheel.Kd = this.Kd;
            wheel.MaxTorque = this.MaxTorque;
        }


        public void UpdateWheelInfo(WheelControl wheel)
        {

            // Converts the target PW to rpm through the base-class conversion with PWDeadzone.
            wheel.TargetRPM = CalculateRPMFromPW(wheel.TargetBraverexPW, this.PWDeadzone, this.RPMMultiplier);

            wheel.CurrentRPM = wheel.WheelController.rpm;
            wheel.CurrentMotorTorque = wheel.WheelController.motorTorque;

            wheel.CurrentBraverexPW =  CalculatePWFromRPM(wheel.CurrentRPM, RPMDeadzone, RPMMultiplier);
            // Slip and force update only while the wheel touches ground; in the air they keep
            // their last values.
            if (wheel.WheelController.GetGroundHit(out var contactHit))
            {
                wheel.CurrentFSlip = contactHit.forwardSlip;
                wheel.CurrentSSlip = contactHit.sidewaysSlip;
                wheel.CurrentForce = contactHit.force;
            }
            

            // Update wheel encoders
            var rotationsPerSecond = 0f;

            // An rpm within RPMDeadzone counts as zero, so a slowly creeping wheel does not
            // advance the encoder. Example: 120 rpm with a 0.02 s step adds 0.04 rotations, 14.4
            // degrees.
            if (wheel.WheelController.rpm != 0 && Mathf.Abs(wheel.WheelController.rpm) > RPMDeadzone)
            {
                rotationsPerSecond = wheel.WheelController.rpm / 60f;
            }

            wheel.TotalRotations += rotationsPerSecond * Time.fixedDeltaTime;
            wheel.CurrentRotationDegrees = wheel.TotalRotations * 360;
        }

        private void FixedUpdate() {
            if (BraverexSimContext.LockstepMode && BraverexSimContext.LockstepPaused) return;

            // Gains are copied first so the PID uses current values. Wheel info runs last, so the
            // target rpm and readings used next step come from this step.
            UpdatePIDValues(this.RightWheelControl);
            UpdatePIDValues(this.LeftWheelControl);

            // With EnablePID off, no torque or brake is written here and the constraints stay as
            // last set.
            if (this.EnablePID)
            {
                ApplyWheelPID(this.RightWheelControl);
                ApplyWheelPID(this.LeftWheelControl);

                if (this.FreezeWhenStopped)
                {
                    // Freezing position and rotation pins the body while both wheels are braked;
                    // any moving wheel releases all constraints.
                    if (this.RightWheelControl.IsWheelStopped && this.LeftWheelControl.IsWheelStopped)
                        this.BraverexBody.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePosition;
                    else
                        this.BraverexBody.constraints = RigidbodyConstraints.None;
                }
            }

            UpdateWheelInfo(this.RightWheelControl);
            UpdateWheelInfo(this.LeftWheelControl);
        }

          
    }
}
