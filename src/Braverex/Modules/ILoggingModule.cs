/*
 * Marks the module that logs the robot's movements to a file (MovementLoggingModule); it is the
 * LoggingModule entry of a robot's module list. Callers use only the IModule members.
 */
namespace Braverex.Modules
{
    public interface ILoggingModule : IModule
    {
    }
}
