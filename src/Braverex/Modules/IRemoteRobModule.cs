/*
 * Marks the module that turns remote commands into robot movement, head and LED calls
 * (RemoteRobModule). Other code reaches it by its class, so the interface adds no members.
 */
namespace Braverex.Modules
{
    public interface IRemoteRobModule
    {
    }
}
