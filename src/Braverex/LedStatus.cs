/*
 * Status of one LED, holding an RGB triple that starts at 0,0,0.
 */
namespace Braverex {
    public class LedStatus : RobDeviceStatus<LedStatus.LedStatusId> {
        public enum LedStatusId {
            LedFrontC,
            LedFrontL,
            LedFrontLL,
            LedFrontR,
            LedFrontRR,
            LedBackL,
            LedBackR
        }

        int[] color;

        public LedStatus(LedStatusId id) : base(id) {
            color = new int[3];
        }

        public void SetColor(int r, int g, int b) {
            color [0] = r;
            color [1] = g;
            color [2] = b;
        }

        /// <summary>
        /// Returns the internal array itself, so writing to it changes this status.
        /// </summary>
        public int[] GetColor() {
            return color;
        }
    }
}
