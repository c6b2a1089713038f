/*
 * The simulated robot body as the modules drive it; DefaultRob and AGVRob implement it and
 * BraverexFramework attaches one of them. Wheel speeds are clamped to -100..100, angles are in
 * degrees and times in milliseconds. Listeners added here receive the body's status events.
 */
using UnityEngine;

namespace Braverex
{
    public interface IRob
    {
        /// <summary>
        /// Called once after the body is attached, with the physics mode the framework chose.
        /// </summary>
        void SetSimplerPhysics(bool simplerPhysics);

        void AddRobStatusListener(IRobStatusListener listener);

        void AddWheelStatusListener(IWheelStatusListener listener);

        /// <summary>
        /// Drives both wheels until each has turned its angle.
        /// </summary>
        void MoveMT(int angVelR, int angleR, int angVelL, int angleL);

        /// <summary>
        /// Drives both wheels for time milliseconds; a negative time or one of int.MaxValue or
        /// more keeps them running.
        /// </summary>
        void MoveMT(int angVelR, int angVelL, long time);

        void StopMotors();

        void MovePan(int angVel, int angle);

        void MoveTilt(int angVel, int angle);

        /// <summary>
        /// led names one LED or "all"; black switches it off.
        /// </summary>
        void SetLEDColor(string led, Color color);

        void ResetWheelEncoders(RobMotorEnum motor);

        void SetRobStatusPeriod(int period);
    }
}
