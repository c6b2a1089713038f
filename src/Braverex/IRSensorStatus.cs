/*
 * Status of one of eight infrared sensors, identified by position; DefaultRob overwrites the
 * distance every fixed step with the matching VirtualIRSensor's intensity.
 */
namespace Braverex {
    public class IRSensorStatus : RobDeviceStatus<IRSensorStatus.IRSensorStatusId> {
        public enum IRSensorStatusId {
            IRSensorFrontLeftLeft,
            IRSensorFrontLeft,
            IRSensorFrontCenter,
            IRSensorFrontRight,
            IRSensorFrontRightRight,
            IRSensorRearLeft,
            IRSensorRearCenter,
            IRSensorRearRight
        }

        private int _distance;

        public IRSensorStatus(IRSensorStatusId id) : base(id) {
        }

        public int GetDistance() {
            return _distance;
        }

        public void SetDistance(int distance) {
            _distance = distance;
        }
    }
}
