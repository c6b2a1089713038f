/*
 * Receives every battery level of an IBatteryModule, in percent.
 */
namespace Braverex.Modules
{
    public interface IBatteryListener
    {
        void OnNewBatteryStatus(int level);
    }
}
