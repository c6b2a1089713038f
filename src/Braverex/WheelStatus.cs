/*
 * Per-wheel status keyed by Left or Right, carrying the commanded target angular velocity and a
 * moving flag. Because base equality uses the id, a left and a right status are always distinct.
 * Listeners such as the movement logger branch on GetId to decide which wheel's velocity to
 * update.
 */
namespace Braverex
{
    public class WheelStatus : RobDeviceStatus<WheelStatus.WheelStatusId>
    {
        private float _targetAngularVelocity;
        private bool _isMoving;

        public WheelStatus(WheelStatusId id) : base(id) { }

        public float GetTargetAngularVelocity() { return _targetAngularVelocity; }

        public bool IsMoving() { return _isMoving; }

        public void SetTargetAngularVelocity(float targetAngularVelocity) { _targetAngularVelocity = targetAngularVelocity; }

        public void SetIsMoving(bool isMoving) { _isMoving = isMoving; }

        /// <summary>
        /// Builds a debug string such as "WheelStatus [getId()=Left, getLastUpdate()=...,
        /// targetAngularVelocity=0, isMoving=False]". The enum name, the bool as True/False, and
        /// the timestamp are written with the current culture. The timestamp reads
        /// DateTime.MinValue until SetLastUpdate is called.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder wheel = new System.Text.StringBuilder();
            wheel.Append("WheelStatus [getId()=");
            wheel.Append(GetId());
            wheel.Append(", getLastUpdate()=");
            wheel.Append(GetLastUpdate());
            wheel.Append(", targetAngularVelocity=");
            wheel.Append(_targetAngularVelocity);
            wheel.Append(", isMoving=");
            wheel.Append(_isMoving);
            wheel.Append("]");
            return wheel.ToString();
        }

        public enum WheelStatusId
        {
            Left,
            Right,
        }
    }
}
