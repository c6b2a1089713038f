/*
 * An accelerometer of the simulated phone (AAccelModule): local listeners subscribe to its
 * readings, and the threshold and calibration switches tune what it reports.
 */
namespace Braverex.Modules
{
    public interface IAccelModule : IModule
    {
        void SetDetectionThreshold(int threshold);

        void SetCalibration(bool activate);

        void Suscribe(IAccelerationListener listener);

        void Unsuscribe(IAccelerationListener listener);
    }
}
