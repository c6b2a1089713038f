/*
 * An object detector on the phone camera (AObjectDetectionModule): how many empty scans count as
 * losing sight of every object, and the local listeners of each detection.
 */
namespace Braverex.Modules
{
    public interface IObjectDetectionModule : IModule
    {
        void SetLostThreshold(int threshold);

        void Suscribe(IDetectedObjectListener listener);

        void Unsuscribe(IDetectedObjectListener listener);
    }
}
