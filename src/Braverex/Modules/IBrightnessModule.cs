/*
 * The phone's light sensor (ABrightnessModule): reads the current brightness, sets how much it
 * must change to count as a change, and keeps the local listeners.
 */
namespace Braverex.Modules
{
    public interface IBrightnessModule : IModule
    {
        float ReadBrightnessValue();

        void SetHasChangedAmount(int amount);

        void Suscribe(IBrightnessListener listener);

        void Unsuscribe(IBrightnessListener listener);
    }
}
