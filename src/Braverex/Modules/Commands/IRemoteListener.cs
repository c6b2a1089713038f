/*
 * Told by the remote control module about its clients; connNumber identifies the connection.
 * Authentication is when a client may start sending commands, so listeners restart their status
 * reports then.
 */
namespace Braverex.Modules.Commands
{
    public interface IRemoteListener
    {
        void OnConnection(int connNumber);

        void OnDisconnection(int connNumber);

        void OnAuthentication(int connNumber);
    }
}
