/*
 * Receives every accelerometer reading of an IAccelModule, whether or not a remote status is
 * posted for it.
 */
namespace Braverex.Modules
{
    public interface IAccelerationListener
    {
        void OnAccelerationChange();

        void OnAcceleration(float xaccel, float yaccel, float zaccel);

        void OnCalibrationAngle(double angle);
    }
}
