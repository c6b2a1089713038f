/*
 * Status of one gap sensor, holding a flag read by ThereIsGap. SetGap is private, so only code
 * inside this class can change the flag, which otherwise keeps its default of false.
 */
using System.Text;

namespace Braverex {
    public class GapStatus : RobDeviceStatus<GapStatus.GapStatusId> {
        public enum GapStatusId {
            Gap1,
            Gap2,
            Gap3,
            Gap4
        }

        private bool _gap;

        public GapStatus(GapStatusId id) : base(id) {
        }

        public bool ThereIsGap() {
            return _gap;
        }

        private void SetGap(bool gap) {
            _gap = gap;
        }

        /// <summary>
        /// Same layout as the other status strings, ending in gap=True or gap=False.
        /// </summary>
        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            builder.Append("GapStatus [getId()=");
            builder.Append(GetId());
            builder.Append(", getLastUpdate()=");
            builder.Append(GetLastUpdate());
            builder.Append(", gap=");
            builder.Append(_gap);
            builder.Append("]");
            return builder.ToString();
        }
    }
}
