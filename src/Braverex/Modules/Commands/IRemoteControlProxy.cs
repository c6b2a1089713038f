/*
 * A transport registered with RemoteControlModule.RegisterRemoteControlProxy. It delivers every
 * posted status (and response) to its clients; WebSocketRemoteControlModule is the one in use.
 */
namespace Braverex.Modules.Commands
{
    public interface IRemoteControlProxy : IModule
    {
        void NotifyStatus(Status status);

        void NotifyReponse(Response response);
    }
}
