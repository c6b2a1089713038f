/*
 * Animates the robot's pan and tilt pivots toward target angles over time. A Set...TargetPosition
 * call turns a raw speed into an angular speed and records the start angle, start time and
 * duration. FixedUpdate then eases the pivot along the behaviour curve using BraverexSimTime until
 * the normalised time reaches 1. After each step, FixedUpdate reads the pivot rotations back into
 * PanPosition, TiltPosition and their adjusted forms, which later movements start from and other
 * components query.
 */
using Braverex.Simulator;
using UnityEngine;

namespace Braverex
{
    [DefaultExecutionOrder(0)]
    public class PanTiltController : MonoBehaviour
    {
        #region PanVariables

        [Header("Pan")] 
        public Transform PanPivotTransform;
        public float PanPosition;
        /// <summary>
        /// AdjustedPanPosition is the pivot's Y angle shifted by 180 and wrapped, so a centred head
        /// reads 180 rather than 0.
        /// </summary>
        public float AdjustedPanPosition;
        public float PanStartPosition;
        public float PanTargetPosition;
        public float PanSpeed;
        public float PanResetSpeed;

        private bool _isPanMoving = false;
        private float _panMovementStartPosition;
        private float _panMovementDistance;
        private float _panMovementDuration;
        private float _panMovementStartTime;

        [Tooltip("Movement behaviour, how it will behave in terms of position, smoothing and such")]
        public AnimationCurve panBehaviourCurve;

        [Tooltip("Speed behaviour, how raw speeds will be converted to angular speeds")]
        public AnimationCurve panSpeedMultiplierCurve;

        [Tooltip("Modifier that multiplies the Speed Curve")]
        public float panSpeedCurveModifier;

        #endregion

        #region TiltVariables

        [Header("Tilt")] 
        public Transform TiltPivotTransform;
        /// <summary>
        /// TiltOffset is subtracted when writing the tilt pivot's X angle and added back when
        /// reading it, so TiltPosition round-trips through the transform.
        /// </summary>
        public float TiltOffset;
        
        public float TiltPosition;
        public float AdjustedTiltPosition;
        public float TiltStartPosition;
        public float TiltTargetPosition;
        public float TiltSpeed;
        public float TiltResetSpeed;

        private bool _isTiltMoving = false;
        private float _tiltMovementStartPosition;
        private float _tiltMovementDistance;
        private float _tiltMovementDuration;
        private float _tiltMovementStartTime;

        [Tooltip("Movement behaviour, how it will behave in terms of position, smoothing and such")]
        public AnimationCurve tiltBehaviourCurve;

        [Tooltip("Speed behaviour, how raw speeds will be converted to angular speeds")]
        public AnimationCurve tiltSpeedMultiplierCurve;

        [Tooltip("Modifier that multiplies the Speed Curve")]
        public float tiltSpeedCurveModifier;
        #endregion

        public float GetPanPosition()
        {
            return AdjustedPanPosition;
        }

        public float GetTiltPosition()
        {
            // Unlike GetPanPosition, this returns the unadjusted value.
            return TiltPosition;
        }

        public void SetPanTargetPosition(float speed, float position)
        {
            // Example: speed 80 evaluates the curve at 0.8. If that gives 1.5 and the modifier is
            // 1, PanSpeed becomes 120, and a 30 degree move then takes 0.25 seconds. Only the
            // curve input is clamped, so speeds above 100 still scale the result.
            PanSpeed = speed * panSpeedMultiplierCurve.Evaluate(Mathf.Clamp(speed, 0f, 100f) / 100f) * panSpeedCurveModifier;
            PanTargetPosition = position;

            StartPanMovement();
        }

        public void SetTiltTargetPosition(float speed, float position)
        {
            TiltSpeed = speed * tiltSpeedMultiplierCurve.Evaluate(Mathf.Clamp(speed, 0f, 100f) / 100f) * tiltSpeedCurveModifier;
            TiltTargetPosition = position;

            StartTiltMovement();
        }

        public void ResetPan()
        {
            // Deterministic runs snap straight to the start angle and refresh the stored positions
            // at once; otherwise the head animates back at the reset speed.
            if (BraverexSimTime.IsDeterministic && PanPivotTransform != null)
            {
                _isPanMoving = false;
                PanPosition = PanStartPosition;
                PanTargetPosition = PanStartPosition;
                PanPivotTransform.localRotation = Quaternion.Euler(0f, PanStartPosition, 0f);
                AdjustedPanPosition = (PanPivotTransform.localRotation.eulerAngles.y + 180f) % 360;
            }
            else
            {
                SetPanTargetPosition(PanResetSpeed, PanStartPosition);
            }
        }

        public void ResetTilt()
        {
            if (BraverexSimTime.IsDeterministic && TiltPivotTransform != null)
            {
                _isTiltMoving = false;
                TiltPosition = TiltStartPosition;
                TiltTargetPosition = TiltStartPosition;
                TiltPivotTransform.localRotation = Quaternion.Euler(TiltStartPosition - 90f - TiltOffset, 0f, 0f);
                AdjustedTiltPosition = (TiltPivotTransform.localRotation.eulerAngles.x + 180f) % 360f;
            }
            else
            {
                SetTiltTargetPosition(TiltResetSpeed, TiltStartPosition);
            }
        }

        #region PanMovement

        private void StartPanMovement()
        {
            // A zero speed stops any current movement where it is; a zero distance does not start
            // one.
            if (PanSpeed != 0)
            {
                _panMovementStartTime = BraverexSimTime.CurrentTimeSeconds;
                _panMovementStartPosition = PanPosition;
                _panMovementDistance = Mathf.Abs(PanTargetPosition - PanPosition);
                // A negative speed gives a negative duration, which MovePan treats like zero and
                // finishes on its first step.
                _panMovementDuration = _panMovementDistance / PanSpeed;
                if (_panMovementDistance > 0f)
                {
                    _isPanMoving = true;
                }
            }
            else
            {
                _isPanMoving = false;
            }
        }

        private void MovePan()
        {
            float num = BraverexSimTime.CurrentTimeSeconds - _panMovementStartTime;
            // num2 is normalised progress. Clamping it before the curve holds late steps at the
            // target, and reaching 1 ends the movement.
            float num2 = (_panMovementDuration > 0f) ? (num / _panMovementDuration) : 1f;
            float num3 = panBehaviourCurve.Evaluate(Mathf.Clamp(num2, 0f, 1f));
            // Raw angles are interpolated rather than rotations, so a move from -170 to 170 sweeps
            // through 0 instead of crossing 180.
            Vector3 euler = Vector3.Lerp(new Vector3(0f, _panMovementStartPosition, 0f), 
                new Vector3(0f, PanTargetPosition, 0f), 
                num3);
            PanPivotTransform.localRotation = Quaternion.Euler(euler);
            if (num2 >= 1f)
            {
                _isPanMoving = false;
            }
        }

        #endregion

        #region TiltMovement

        private void StartTiltMovement()
        {
            if (TiltSpeed != 0)
            {
                _tiltMovementStartTime = BraverexSimTime.CurrentTimeSeconds;
                _tiltMovementStartPosition = TiltPosition;
                _tiltMovementDistance = Mathf.Abs(TiltTargetPosition - TiltPosition);
                _tiltMovementDuration = _tiltMovementDistance / TiltSpeed;
                if (_tiltMovementDistance > 0f)
                {
                    _isTiltMoving = true;
                }
            }
            else
            {
                _isTiltMoving = false;
            }
        }

        private void MoveTilt()
        {
            float num = BraverexSimTime.CurrentTimeSeconds - _tiltMovementStartTime;
            float num2 = (_tiltMovementDuration > 0f) ? (num / _tiltMovementDuration) : 1f;
            float num3 = tiltBehaviourCurve.Evaluate(Mathf.Clamp(num2, 0f, 1f));
            // Tilt angles become pivot X angles the same way as in ResetTilt.
            Vector3 euler = Vector3.Lerp(new Vector3(_tiltMovementStartPosition-90f-TiltOffset, 0f, 0f), 
                new Vector3(TiltTargetPosition-90f-TiltOffset, 0f, 0f), 
                num3);
            TiltPivotTransform.localRotation = Quaternion.Euler(euler);
            if (num2 >= 1f)
            {
                _isTiltMoving = false;
            }
        }

        #endregion


        void FixedUpdate()
        {
            // While lockstep is paused, nothing moves and the stored positions are not refreshed.
            if (BraverexSimContext.LockstepMode && BraverexSimContext.LockstepPaused)
                return;

            if (_isPanMoving)
            {
                MovePan();
            }

            if (_isTiltMoving)
            {
                MoveTilt();
            }

            float num = PanPivotTransform.localRotation.eulerAngles.y;
            
            // Y angles above 180 are mapped to negatives, for example 350 becomes -10, so
            // PanPosition stays between about -180 and 180.
            PanPosition = num > 180 && num < 360 ? num -= 360f : PanPosition = num;
            
            // Example: a tilt of 75 with TiltOffset 0 is written as X angle -15, which reads back
            // as 345, and (345 + 90) % 360 gives 75 again.
            TiltPosition = (TiltPivotTransform.localRotation.eulerAngles.x + 90f) % 360 + TiltOffset;
            AdjustedTiltPosition = (TiltPivotTransform.localRotation.eulerAngles.x + 180f) % 360f;
            // For the same pan of -10, the Y angle 350 gives an AdjustedPanPosition of 170.
            AdjustedPanPosition = (PanPivotTransform.localRotation.eulerAngles.y + 180f) % 360;
        }

        void Start()
        {
            // Start reuses the Inspector PanSpeed and TiltSpeed as raw speeds, so a zero value
            // leaves the head where it was placed. The move starts from the serialized PanPosition
            // and TiltPosition, because FixedUpdate has not refreshed them yet.
            SetPanTargetPosition(PanSpeed, PanStartPosition);
            SetTiltTargetPosition(TiltSpeed, TiltStartPosition);
        }
    }
}
