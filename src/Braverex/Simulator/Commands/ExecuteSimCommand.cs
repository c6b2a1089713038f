/*
 * Handler registered under a simulator command name with RemoteSimControl.RegisterCommand. It
 * runs on the main thread with the command and the RemoteSimControl that dispatched it.
 */
using Braverex.Modules.Commands;

namespace Braverex.Simulator.Commands
{
    public delegate void ExecuteSimCommand(Command c, RemoteSimControl rcmodule);
}
