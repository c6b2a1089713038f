/*
 * A stop warning of the robot body as a 16-bit value: StopWarningTypeUtils reads the warning type
 * from the low byte and its details from the high byte. The simulated bodies raise no warning, so
 * their last warning stays NONE.
 */
namespace Braverex
{
    public enum StopWarningType : ushort
    {
        NONE = 0
    }
}
