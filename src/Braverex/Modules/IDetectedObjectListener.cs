/*
 * Receives every object an IObjectDetectionModule detects, whether or not a remote status is
 * posted for it.
 */
namespace Braverex.Modules
{
    public interface IDetectedObjectListener
    {
        void OnObjectDetected(DetectedObject detectedObject);
    }
}
