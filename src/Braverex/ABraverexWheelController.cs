/*
 * Defines the wheel interface that both physics-based and non-physics wheel controllers implement.
 * It also provides two static conversions between a wheel's PW power value and its RPM, which undo
 * each other apart from rounding and dead zones.
 */
using System;
using UnityEngine;

namespace Braverex
{
    /// <summary>
    /// Base contract for how a wheel controller will work, independent of implementation.
    /// This way, the digital twin can control the wheels in the same way, no matter if it is using a non-physics-based controller or a physics-based one.
    /// </summary>
    [Serializable]
    public abstract class ABraverexWheelController : MonoBehaviour
    {
        public float RPMMultiplier = 1;
        public enum Wheel
        {
            LEFT,
            RIGHT,
        }

        #region Public methods

        /// <summary>
        /// Gets the current PW wheel value. 
        /// </summary>
        /// <param name="wheel">The specific wheel to target</param>
        public abstract float GetWheelCurrentPW(Wheel wheel);

        /// <summary>
        /// Gets the current angular velocity of a wheel
        /// </summary>
        /// <param name="wheel">The wheel that is target</param>
        public abstract float GetWheelAngularVelocity(Wheel wheel);
        
        /// <summary>
        /// Gets the current angle of the wheel
        /// </summary>
        /// <param name="wheel">The wheel that is target</param>
        public abstract float GetWheelRotation(Wheel wheel);
        

        public abstract float GetWheelCurrentRotationDegrees(Wheel wheel);

        /// <summary>
        /// Sets the power for both wheels.
        /// </summary>
        /// <param name="pwRight">PW value for the right wheel</param>
        /// <param name="pwLeft">PW value for the left wheel</param>
        public abstract void SetWheelsPW(int pwRight, int pwLeft);

        /// <summary>
        /// Stops a specific wheel.
        /// </summary>
        public abstract void StopWheel(Wheel wheel);

        /// <summary>
        /// Resets the wheel encoder of a specific wheel.
        /// </summary>
        public abstract void ResetWheelEncoder(Wheel wheel);

        /// <summary>
        /// Resets the wheel error of a specific wheel.
        /// </summary>
        public abstract void ResetWheelError(Wheel wheel);

        #endregion

        #region Static Methods
        
        /// <summary>
        /// Calculates the corresponding PW value from RPM spat by a Braverex wheel, per the Documentation.
        /// </summary>
        /// <param name="braverexRPM">Real RPM value fro the Braverex</param>
        /// <param name="rpmDeadZone">Dead zone for a PW value to the wheel to have effect</param>
        /// <param name="rpmMultiplier">Multiplies the RPM of the wheel to increase/decrease speed (expects a [0,1] number generally)</param>
        public static float CalculatePWFromRPM(float braverexRPM, float rpmDeadZone, float rpmMultiplier)
        {
            // Example: 30 RPM gives an angular velocity of about 3.1416, which the formula below
            // turns into PW 28 when rpmMultiplier is 1, or 56 when it is 0.5.
            float angularVelPeak = 0.10471976f * braverexRPM;
            int pwMotorSim = 0;
            // Values whose magnitude is at or below rpmDeadZone return 0. The sign is kept, so a
            // negative RPM gives a negative PW.
            if (braverexRPM != 0 && Math.Abs(braverexRPM) > rpmDeadZone)
            {
                if (angularVelPeak > 0)
                {
                    // RoundToInt makes the result a whole number even though the return type is
                    // float. A smaller rpmMultiplier needs a larger PW for the same RPM.
                    pwMotorSim = Mathf.RoundToInt(28 * (angularVelPeak/Mathf.PI ) / rpmMultiplier);
                }
                else
                {
                    pwMotorSim = Mathf.RoundToInt(28 * (angularVelPeak/Mathf.PI ) / rpmMultiplier);
                }  
            }
            
            return pwMotorSim;
        }
        
        /// <summary>
        /// Calculates the corresponding RPM value from PW spat by a Braverex wheel, per the Documentation.
        /// </summary>
        /// <param name="braverexPW">Real PW value fro the Braverex</param>
        /// <param name="pwDeadZone">Dead zone for a PW value to the wheel to have effect</param>
        /// <param name="rpmMultiplier">Multiplies the RPM of the wheel to increase/decrease speed (expects a [0,1] number generally)</param>
        public static float CalculateRPMFromPW(int braverexPW, float pwDeadZone, float rpmMultiplier)
        {
            float angularVelPeak = 0;

            // PW values whose magnitude is at or below pwDeadZone give 0 RPM; a negative PW gives
            // a negative RPM.
            if(braverexPW != 0 && Math.Abs(braverexPW) > pwDeadZone)
            { 
                if (braverexPW > 0)
                {
                    // Example: PW 28 with rpmMultiplier 1 gives an angular velocity of about
                    // 3.1416, and the final scaling returns about 30 RPM, the reverse of
                    // CalculatePWFromRPM.
                    angularVelPeak = braverexPW * (0.11219974f) * rpmMultiplier;
                }
                else // braverexPW < 0
                {
                    angularVelPeak = braverexPW * (0.11219974f) * rpmMultiplier;
                }

            }
            // This factor converts angular velocity back to RPM and cancels the factor used at the
            // start of CalculatePWFromRPM.
            return (9.549296f * angularVelPeak);
        }
        
        #endregion

    }
}
