/*
 * Receives each changed orientation of an IOrientationModule, in degrees relative to the captured
 * reference.
 */
namespace Braverex.Modules
{
    public interface IOrientationListener
    {
        void OnOrientationChanged(float yaw, float pitch, float roll);
    }
}
