/*
 * Told through DispatcherWheelStatusListener of each wheel's new target whenever a move or stop
 * command is given.
 */
namespace Braverex
{
    public interface IWheelStatusListener
    {
        void OnWheelMovement(WheelStatus wheelStatus);
    }
}
