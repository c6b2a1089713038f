/*
 * Stores a distance reading for one of four bump positions, with one instance per BumpStatusId
 * built at AGVRob start.
 */
using System.Text;

namespace Braverex
{
    public class BumpStatus : RobDeviceStatus<BumpStatus.BumpStatusId>
    {
        public enum BumpStatusId
        {
            /// <summary>
            /// Four ids mean AGVRob's bump list always holds four statuses, ordered Bump1 to Bump4.
            /// </summary>
            Bump1, Bump2, Bump3, Bump4
        };

        private short _distance;

        public BumpStatus(BumpStatusId id) : base(id)
        {

        }

        public short GetDistance()
        {
            return _distance;
        }

        public void SetDistance(short distance)
        {
            _distance = distance;
        }

        /// <summary>
        /// Builds a bracketed line with id, last update time and distance for logs.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("BumpStatus [getId()=");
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
