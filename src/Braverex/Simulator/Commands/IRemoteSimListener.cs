/*
 * Told by RemoteSimControl when a simulator client connects or disconnects; connNumber identifies
 * the connection.
 */
namespace Braverex.Simulator.Commands
{
    public interface IRemoteSimListener
    {
        void OnConnection(int connNumber);

        void OnDisconnection(int connNumber);
    }
}
