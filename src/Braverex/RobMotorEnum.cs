/*
 * Selects the motors an IRob call applies to.
 */
namespace Braverex
{
    public enum RobMotorEnum
    {
        ALL_MOTOR
    }
}
