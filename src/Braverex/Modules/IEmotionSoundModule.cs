/*
 * Plays an emotional sound of a given SoundType on the robot (EmotionSoundModule).
 */
namespace Braverex.Modules
{
    public interface IEmotionSoundModule : IModule
    {
        void PlaySound(SoundType sound);
    }
}
