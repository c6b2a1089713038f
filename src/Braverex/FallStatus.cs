/*
 * Status of one of four fall sensors, identified by a FallStatusId and holding a single flag that
 * is set from outside and read with ThereIsFall.
 */
using System.Text;

namespace Braverex {
    public class FallStatus : RobDeviceStatus<FallStatus.FallStatusId> {
        public enum FallStatusId {
            Fall1,
            Fall2,
            Fall3,
            Fall4
        }

        private bool _fall;

        public FallStatus(FallStatusId id) : base(id) {
        }

        public bool ThereIsFall() {
            return _fall;
        }

        public void SetFall(bool fall) {
            _fall = fall;
        }

        /// <summary>
        /// Produces text such as FallStatus [getId()=Fall1, getLastUpdate()=..., fall=False].
        /// </summary>
        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            builder.Append("FallStatus [getId()=");
            builder.Append(GetId());
            builder.Append(", getLastUpdate()=");
            builder.Append(GetLastUpdate());
            builder.Append(", fall=");
            builder.Append(_fall);
            builder.Append("]");
            return builder.ToString();
        }
    }
}
