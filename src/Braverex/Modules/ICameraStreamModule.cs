/*
 * A stream of the phone camera's image to a remote client (ACameraStreamModule): its frame rate,
 * and the sync id that holds frames back until the frame counter reaches it.
 */
namespace Braverex.Modules
{
    public interface ICameraStreamModule : IModule
    {
        void SetFps(int fps);

        void SetSyncId(int id);
    }
}
