/*
 * Mode passed to SetLEDsMode of the robot bodies. The simulated bodies ignore it and no caller
 * picks a mode, so it names none.
 */
namespace Braverex
{
    public enum LEDsModeEnum
    {
    }
}
