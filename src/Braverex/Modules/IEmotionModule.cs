/*
 * Shows an Emotion on the simulated phone (EmotionModule).
 */
namespace Braverex.Modules
{
    public interface IEmotionModule : IModule
    {
        Emotion GetCurrentEmotion();

        void SetCurrentEmotion(Emotion emotion);
    }
}
