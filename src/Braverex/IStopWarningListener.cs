/*
 * Subscribes to the robot body's stop warnings (DispatcherStopWarningListener). The simulated
 * bodies raise none, so nothing is ever called on it.
 */
namespace Braverex
{
    public interface IStopWarningListener
    {
    }
}
