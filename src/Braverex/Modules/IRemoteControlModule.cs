/*
 * The robot's command hub as the other modules see it (RemoteControlModule implements it): they
 * register their command handlers, post statuses to the connected clients, follow the status
 * frequency and listen for client connections.
 */
using Braverex.Modules.Commands;

namespace Braverex.Modules
{
    public interface IRemoteControlModule : IModule
    {
        void PostStatus(Status status);

        /// <summary>
        /// One handler per name; registering a name twice throws.
        /// </summary>
        void RegisterCommand(string commandName, ExecuteCommand module);

        void SetFrequencyMode(FrequencyMode freq);

        FrequencyMode GetFrequencyMode();

        void Suscribe(IRemoteListener listener);

        void Unsuscribe(IRemoteListener listener);
    }
}
