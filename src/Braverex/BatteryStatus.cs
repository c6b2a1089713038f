/*
 * Holds the battery percentage and a charging flag for the single battery device, identified by
 * the only BatteryStatusId value; AGVRob refills one instance and fires it every physics step.
 */
using System.Text;

namespace Braverex
{
    public class BatteryStatus : RobDeviceStatus<BatteryStatus.BatteryStatusId>
    {
        public enum BatteryStatusId
        {
            BateryStatus1
        };

        /// <summary>
        /// Whole-number percentage rounded by AGVRob from its running level, 100 after a reset.
        /// </summary>
        private int _battery;
        private bool _charging;

        public BatteryStatus() : base(BatteryStatusId.BateryStatus1)
        {

        }

        public int GetBattery()
        {
            return _battery;
        }

        public void SetBattery(int battery)
        {
            _battery = battery;
        }

        public bool IsCharging()
        {
            return _charging;
        }

        public void SetCharging(bool charging)
        {
            _charging = charging;
        }

        /// <summary>
        /// Produces a bracketed line with id, last update time, battery and charging flag, for logs
        /// and debugging.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("BatteryStatus [getId()=");
            builder.Append(GetId());
            builder.Append(", getLastUpdate()=");
            builder.Append(GetLastUpdate());
            builder.Append(", battery=");
            builder.Append(_battery);
            builder.Append(", charging=");
            builder.Append(_charging);
            builder.Append("]");
            return builder.ToString();
        }
    }
}
