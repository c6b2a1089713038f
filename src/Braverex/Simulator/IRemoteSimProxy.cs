/*
 * A transport registered with RemoteSimControl.RegisterRemoteControlProxy that delivers the
 * simulator's statuses (and responses) to its clients; WebSocketRemoteSimControl is the one in
 * use.
 */
using Braverex.Modules.Commands;

namespace Braverex.Simulator
{
    public interface IRemoteSimProxy
    {
        void NotifyStatus(Status status);

        void NotifyReponse(Response response);
    }
}
