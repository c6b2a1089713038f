/*
 * Moves the robot by setting its transform directly instead of applying forces. Each wheel's PW is
 * converted to rpm: equal PWs translate the body forward, and different PWs rotate it around a
 * pivot on the axle line whose distance comes from the two rpms. Optionally the body is fitted to
 * the ground by raycasting under both wheels and a slider point. Wheel visuals spin, encoders grow
 * from the rpm, and transforms are synced to physics at the end of each step.
 */
using System;
using Braverex.Simulator;
using UnityEngine;

namespace Braverex
{
    /// <summary>
    /// Per-wheel state; CurrentBraverexPW is the commanded value itself, with no speed ramp.
    /// </summary>
    [System.Serializable]
    public class WheelNonPhysicsControl
    {
        public GameObject WheelVisual;
        public GameObject WheelNollider;
        public float WheelRadius;
        
        public float CurrentRPM;
        public int CurrentBraverexPW;

        public float CurrentRotationDegrees;
        public float TotalRotations { get; set; }
        
        public Vector3 GroundHitpoint;
        public Vector3 GroundNormal;
        public GameObject GroundObject;
        
        public void UpdateGroundPoint()
        {
            // Casts along the wheel's own down axis with no length or layer limit. On a miss the
            // previous hit values stay, which are zero vectors at first.
            if (Physics.Raycast(WheelNollider.transform.position, -WheelNollider.transform.up, out RaycastHit hit))
            {
                GroundHitpoint = hit.point;
                GroundNormal = hit.normal;
                GroundObject = hit.transform ? hit.transform.gameObject : null;
            }
        }

        public void ResetWheelEncoder()
        {
            CurrentRotationDegrees = 0;
            TotalRotations = 0;
        }

        public float GetRotation()
        {
            return this.CurrentRotationDegrees;
        }
        
        /// <summary>
        /// Returns the commanded PW, not an rpm.
        /// </summary>
        public float GetAngularVelocity()
        {
            return this.CurrentBraverexPW;
        }
        
        public void Reset()
        {
            ResetWheelEncoder();
        }

        
    }
    
    [DefaultExecutionOrder(0)]
    public class WheelNonPhysicsController : ABraverexWheelController
    {

        public bool GroundHug;
        public WheelNonPhysicsControl LeftWheel; 
        public WheelNonPhysicsControl RightWheel;
        public GameObject WheelBodyExtension;
        public GameObject BodySliderObject;
        
        private Vector3 SliderGroundNormal;
        private Vector3 SliderHitPoint;

        /// <summary>
        /// Multiplies the turn rate computed in UpdateOrbitAngularSpeed.
        /// </summary>
        public float RealisticTurnFactor = 1f;

        public Vector3 OrbitPoint;
        
        /// <summary>
        /// Replaced in Start by the measured distance between the two wheel objects.
        /// </summary>
        public float WheelDistance = 4f;
        public float VehicleHeight = 1f;
        public float OrbitDistance;
        
        // Modifiable in run-time
        public float OrbitAngularSpeed;
        /// <summary>
        /// Set only when both PWs match; otherwise it keeps the last value.
        /// </summary>
        public float AdvanceLinearSpeed;

        public Rigidbody BraverexBody;

        // Start is called before the first frame update
        private void Start()
        {
            WheelDistance = Vector3.Distance(LeftWheel.WheelNollider.transform.position, RightWheel.WheelNollider.transform.position);
            
            // The freeze is lifted two lines later, so the body starts unconstrained and without
            // gravity.
            this.BraverexBody.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePosition;
            this.BraverexBody.useGravity = false;
            this.BraverexBody.isKinematic = false;
            this.BraverexBody.constraints = RigidbodyConstraints.None;
            
            this.LeftWheel.WheelNollider.transform.parent.gameObject.SetActive(true);
            WheelBodyExtension.SetActive(true);
            
            
            this.LeftWheel.Reset();
            this.RightWheel.Reset();
        }

        void OnDrawGizmos()
        {
            UpdateOrbitPoint();
            
            Gizmos.color = Color.red;
            Gizmos.DrawSphere(OrbitPoint, 0.1f);
            Gizmos.color = Color.yellow;
            Gizmos.DrawWireSphere(LeftWheel.WheelNollider.transform.position, LeftWheel.WheelRadius);
            Gizmos.DrawWireSphere(RightWheel.WheelNollider.transform.position, RightWheel.WheelRadius);
            
            Gizmos.color = Color.blue;
            Gizmos.DrawRay(transform.position, transform.forward);

            Gizmos.color = Color.green;
            Gizmos.DrawRay(transform.position, transform.up);
            

        }
        
        private void FixedUpdate() {
            if (BraverexSimContext.LockstepMode && BraverexSimContext.LockstepPaused) return;

            UpdateWheelInfo(this.LeftWheel);
            UpdateWheelInfo(this.RightWheel);
            
            UpdateOrbitPoint();
            UpdateOrbitAngularSpeed();
            
            // Both PWs at zero pin the body so it does not drift while meant to stand still.
            if (LeftWheel.CurrentBraverexPW == 0 && RightWheel.CurrentBraverexPW == 0)
            {
                this.BraverexBody.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePosition;
            }
            else
            {
                this.BraverexBody.constraints = RigidbodyConstraints.None;
            }
            
            if (GroundHug)
            {
                LeftWheel.UpdateGroundPoint();
                RightWheel.UpdateGroundPoint();

                Vector3 bodySliderGroundPoint;
                // If the slider ray misses, this up vector and the current position serve as its
                // sample.
                Vector3 bodySliderGroundNormal = Vector3.up;

                if (Physics.Raycast(BodySliderObject.transform.position, -BodySliderObject.transform.up, out RaycastHit hit))
                {
                    bodySliderGroundPoint = hit.point;
                    bodySliderGroundNormal = hit.normal;
                }
                else
                {
                    bodySliderGroundPoint = transform.position;
                }

                // Normals are summed, not averaged; normalizing the total gives the same direction
                // as the mean.
                var wheelFwdNormal = LeftWheel.GroundNormal + RightWheel.GroundNormal;
                
                var avgGroundNormal = (wheelFwdNormal + bodySliderGroundNormal).normalized;
                var avgGroundHeight = (LeftWheel.GroundHitpoint.y + RightWheel.GroundHitpoint.y + bodySliderGroundPoint.y) / 3; 
                
                // Looking along the ground normal with the old backward as up, then turning 90
                // degrees about X, sets the body's up to the averaged normal. Its forward becomes
                // the old forward made perpendicular to that normal.
                Quaternion qtrcReferenceRotation = Quaternion.LookRotation(avgGroundNormal, -transform.forward);
                Quaternion xOffsetCorrection = Quaternion.Euler(90, 0, 0);
                Quaternion compositeOffset = qtrcReferenceRotation * xOffsetCorrection;
                
                transform.rotation = compositeOffset;
                
                // Only height changes; X and Z come from the movement below.
                transform.position = new Vector3(transform.position.x, avgGroundHeight + VehicleHeight, transform.position.z);
            }
            
            // Perform preserving CAR ORBIT when wheels pw are different
            if (LeftWheel.CurrentBraverexPW != RightWheel.CurrentBraverexPW)
            {
                // Different PWs produce no translation, so all motion, forward and turning, comes
                // from orbiting the pivot. Equal PWs skip this and translate in the next block.
                transform.RotateAround(OrbitPoint, transform.up, OrbitAngularSpeed * Time.fixedDeltaTime);
            }
            
            // Preserving CAR advance when wheels pw are the same
            if (LeftWheel.CurrentBraverexPW == RightWheel.CurrentBraverexPW)
            {
                // Both wheels share one rpm here, so the left wheel's value stands for both.
                // Example: 60 rpm on radius 0.5 gives 3.14 units per second.
                AdvanceLinearSpeed = CalculateSpeedFromRPM(LeftWheel.CurrentRPM, LeftWheel.WheelRadius);
                transform.Translate(transform.forward * AdvanceLinearSpeed * Time.fixedDeltaTime, Space.World);
            }
            
            SpinWheel(LeftWheel);
            SpinWheel(RightWheel);
            
           // Pushes the moved transform to the physics scene now, so raycasts later in this step,
           // such as the IR sensors', use the new pose.
           Physics.SyncTransforms();   

            
        }

        //Update Point in space where the Car will turn arround, (orbit point) depending on radious and direction; and on wheel speed differences
        private void UpdateOrbitPoint()
        {

            // The pivot starts at the midpoint between the wheels. OnDrawGizmos also recomputes it
            // in the editor.
            var wheelDistance = Vector3.Distance(LeftWheel.WheelNollider.transform.position, RightWheel.WheelNollider.transform.position);
            //get car's center's position
            var newOrbitPoint = Vector3.Lerp(LeftWheel.WheelNollider.transform.position, RightWheel.WheelNollider.transform.position, 0.5f);
            //get car's ground height and direction vector normalized
            Physics.Raycast(newOrbitPoint, -Vector3.up, out RaycastHit hit);
            Vector3 groundHeight = hit.point;
            Vector3 groundNormal = hit.normal;
            
            // Example: wheels 4 apart, left 30 rpm and right 10 rpm give 2 times 40 over -20,
            // which is -4. Subtracting right times -4 puts the pivot 4 units to the robot's right.
            // Rpms of 10 and -10 give 0, a spin about the midpoint. With equal rpms the quotient
            // is not finite, but the check below keeps the midpoint.
            var orbitDistance = wheelDistance / 2 * (RightWheel.CurrentRPM + LeftWheel.CurrentRPM) / (RightWheel.CurrentRPM - LeftWheel.CurrentRPM);
            // ( Radious (wheel centre to centre)
            // * 
            // SUM of DIFFERENCE / 
            // DIFFERENCE       )
            
            if (LeftWheel.CurrentRPM != RightWheel.CurrentRPM)
            {
                //MOVED POINT IN SPACE to where car should orbit based on radious calculated
                newOrbitPoint -= transform.right * orbitDistance;
                //KEEP THIS POINT OVER ground, looks better
                newOrbitPoint.y = groundHeight.y + (VehicleHeight * groundNormal).y;
            }
            
            OrbitPoint = newOrbitPoint;
        }
        private void UpdateWheelInfo(WheelNonPhysicsControl wheel)
        {
            // Converts with a deadzone of 0, unlike the physics controller's PWDeadzone.
            wheel.CurrentRPM = CalculateRPMFromPW(Mathf.RoundToInt(wheel.CurrentBraverexPW), 0, RPMMultiplier);
        }
        
        
        private void SpinWheel(WheelNonPhysicsControl wheel)
        {
         
            // Update wheel encoders
            var rotationsPerSecond = (wheel.CurrentRPM/60f);

            // Example: 60 rpm with a 0.02 s step adds 0.02 rotations and turns the visual 7.2
            // degrees about its local X; degreesPerSecond holds that per-step angle.
            wheel.TotalRotations += rotationsPerSecond * Time.fixedDeltaTime;
            var degreesPerSecond = rotationsPerSecond * 360 * Time.fixedDeltaTime;
            wheel.CurrentRotationDegrees = wheel.TotalRotations * 360;

            wheel.WheelVisual.transform.Rotate(new Vector3(degreesPerSecond, 0,0), Space.Self);
        }
        
        //Motion and Orientation of a Planetary Rover 
        // https://link.springer.com/chapter/10.1007/978-94-007-2864-4_14
        // BRAVEREX PW DEPENDENT, knowing relation between pw and wheel rotation frecuency
        // We can calculate the angular speed of whole camera, of car in space
        public static float CalculateSpeedFromRPM(float braverexRPM, float wheelRadius)
        {
            // Converts rpm to radians per second, then multiplies by radius for rim speed; 60 rpm
            // is 2π rad/s.
            var angularSpeed = (braverexRPM * 2f * Mathf.PI) / 60f;
            var linearSpeed = wheelRadius * angularSpeed;

            return linearSpeed;
        }

        public void UpdateOrbitAngularSpeed()
        {
            var rpmLeft = LeftWheel.CurrentRPM;
            var rpmRight = RightWheel.CurrentRPM;
        
            // Example: left 30, right 10, distance 4 and radius 1 give 20, then 2π·1·20/60
            // = 2.094, divided by 4 and converted to 30 degrees per second. The value is
            // positive when the left wheel is faster, which RotateAround about up turns toward the
            // right.
            var robotAngularSpeed = (rpmLeft - rpmRight);

            var vehicleOmega = (2 * Mathf.PI * LeftWheel.WheelRadius * robotAngularSpeed) / 60 * (1 / WheelDistance) *
                               (180 / Mathf.PI); //calculate vehicle speed
            OrbitAngularSpeed = vehicleOmega * RealisticTurnFactor; // Convert vehicle speed to degrees per second
        }

        
        
        
        //--------------ABraverexWheelController Implementation--------------
        
        public override float GetWheelAngularVelocity(Wheel wheel)
        {
            
            // Unmatched Wheel values return 0 in all these getters.
            switch (wheel)
            {
                case Wheel.RIGHT:
                    return this.RightWheel.CurrentBraverexPW;
                case Wheel.LEFT:
                    return this.LeftWheel.CurrentBraverexPW;
                default:
                    return 0;
            }
        }

        public override float GetWheelCurrentPW(Wheel wheel)
        {
            switch (wheel)
            {
                case Wheel.RIGHT:
                    return this.RightWheel.CurrentBraverexPW;
                case Wheel.LEFT:
                    return this.LeftWheel.CurrentBraverexPW;
                default:
                    return 0;
            }
        }

        public override float GetWheelCurrentRotationDegrees(Wheel wheel)
        {
            switch (wheel)
            {
                case Wheel.RIGHT:
                    return this.RightWheel.CurrentRotationDegrees;
                case Wheel.LEFT:
                    return this.LeftWheel.CurrentRotationDegrees;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Same value as GetWheelCurrentRotationDegrees.
        /// </summary>
        public override float GetWheelRotation(Wheel wheel)
        {
            switch (wheel)
            {
                case Wheel.RIGHT:
                    return this.RightWheel.CurrentRotationDegrees;
                case Wheel.LEFT:
                    return this.LeftWheel.CurrentRotationDegrees;
                default:
                    return 0;
            }
        }
        
        public override void ResetWheelEncoder(Wheel wheel)
        {
            switch (wheel)
            {
                case Wheel.RIGHT:
                    this.RightWheel.ResetWheelEncoder();
                    break;
                case Wheel.LEFT:
                    this.LeftWheel.ResetWheelEncoder();
                    break;
            }
        }
        
        /// <summary>
        /// There is no controller state to clear; encoder resets go through ResetWheelEncoder.
        /// </summary>
        public override void ResetWheelError(Wheel wheel)
        {
        }

        /// <summary>
        /// Takes effect at the next FixedUpdate with no ramp; note the right-then-left argument
        /// order.
        /// </summary>
        public override void SetWheelsPW(int pwRight, int pwLeft)
        {
            this.RightWheel.CurrentBraverexPW = pwRight;
            this.LeftWheel.CurrentBraverexPW = pwLeft;
        }

        public override void StopWheel(Wheel wheel)
        {
            switch (wheel)
            {
                case Wheel.RIGHT:
                    this.RightWheel.CurrentBraverexPW = 0;
                    break;
                case Wheel.LEFT:
                    this.LeftWheel.CurrentBraverexPW = 0;
                    break;
            }
        }
    }
}
