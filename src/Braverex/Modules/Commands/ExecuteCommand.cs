/*
 * Handler registered under a command name with IRemoteControlModule.RegisterCommand. The remote
 * control module calls it on the main thread with the command and itself, so the handler can post
 * its answer through rcmodule.
 */
namespace Braverex.Modules.Commands
{
    public delegate void ExecuteCommand(Command c, IRemoteControlModule rcmodule);
}
