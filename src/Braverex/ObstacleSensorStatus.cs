/*
 * Status of one obstacle sensor, holding a distance that callers set and read; ToString lists the
 * id, last update and distance.
 */
using System.Text;

namespace Braverex {
    public class ObstacleSensorStatus : RobDeviceStatus<ObstacleSensorStatus.ObstacleSensorStatusId> {
        public enum ObstacleSensorStatusId {
            Obstable1,
            Obstable2,
            Obstable3,
            Obstable4
        }

        /// <summary>
        /// Stored as a short, so values must fit in -32768..32767 and callers must narrow wider
        /// values before calling SetDistance.
        /// </summary>
        private short _distance;

        public ObstacleSensorStatus(ObstacleSensorStatusId id) : base(id) {
        }

        public short GetDistance() {
            return _distance;
        }

        public void SetDistance(short distance) {
            _distance = distance;
        }

        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            builder.Append("ObstacleSensorStatus [getId()=");
            builder.Append(GetId());
            builder.Append(", getLastUpdate()=");
            builder.Append(GetLastUpdate());
            builder.Append(", distance=");
            builder.Append(_distance);
            builder.Append("]");
            return builder.ToString();
        }
    }
}
