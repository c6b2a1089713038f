/*
 * The phone battery (ABatteryModule): its level, how often it is refreshed, and the local
 * listeners told of every level.
 */
namespace Braverex.Modules
{
    public interface IBatteryModule : IModule
    {
        float GetBatteryLevel();

        void SetRefreshInterval(int millis);

        void Suscribe(IBatteryListener listener);

        void Unsuscribe(IBatteryListener listener);
    }
}
