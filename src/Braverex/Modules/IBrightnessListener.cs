/*
 * Receives every brightness value an IBrightnessModule notifies, in lux.
 */
namespace Braverex.Modules
{
    public interface IBrightnessListener
    {
        void OnBrightness(float value);
    }
}
