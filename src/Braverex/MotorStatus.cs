/*
 * Status of one of the four motors (pan, tilt, left wheel, right wheel), holding an angular
 * velocity, an angle and a voltage. DefaultRob rewrites these values every fixed step and stamps
 * the time. For pan and tilt the angle is the rounded position, and velocity and voltage stay 0.
 * For the wheels the angle is the wheel rotation.
 */
using System.Text;

namespace Braverex {
    public class MotorStatus : RobDeviceStatus<MotorStatus.MotorStatusId> {
        public enum MotorStatusId {
            Pan,
            Tilt,
            Left,
            Right
        }

        private float _angularVelocity;
        private float _variationAngle;
        private float _voltage;

        public MotorStatus(MotorStatusId id) : base(id) {
        }

        public float GetAngularVelocity() {
            return _angularVelocity;
        }

        public float GetVariationAngle() {
            return _variationAngle;
        }

        public float GetVoltage() {
            return _voltage;
        }

        public void SetAngularVelocity(float angularVelocity) {
            _angularVelocity = angularVelocity;
        }

        public void SetVariationAngle(float variationAngle) {
            _variationAngle = variationAngle;
        }

        public void SetVoltage(float voltage) {
            _voltage = voltage;
        }

        /// <summary>
        /// Prints the id and last update, then velocity, angle and voltage in that order.
        /// </summary>
        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            builder.Append("MotorStatus [getId()=");
            builder.Append(GetId());
            builder.Append(", getLastUpdate()=");
            builder.Append(GetLastUpdate());
            builder.Append(", angularVelocity=");
            builder.Append(_angularVelocity);
            builder.Append(", variationAngle=");
            builder.Append(_variationAngle);
            builder.Append(", voltage=");
            builder.Append(_voltage);
            builder.Append("]");
            return builder.ToString();
        }
    }
}
