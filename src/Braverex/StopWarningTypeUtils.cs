/*
 * Splits a 16-bit warning value: the low byte is the warning type and the high byte its details.
 * For example, 0x0203 gives type 3 and details 2.
 */
namespace Braverex
{
    public class StopWarningTypeUtils
    {
        public static byte GetWarningType(StopWarningType stopWarning)
        {
            return ((byte)(ushort)stopWarning);
        }

        public static byte GetWarningDetails(StopWarningType stopWarning)
        {
            return (byte)(((ushort)stopWarning) >> 8);
        }
    }
}
