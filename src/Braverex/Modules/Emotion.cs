/*
 * Faces the emotion module can show. EmotionUtils converts them from and to their lowercase names
 * ("happy", "sad", ...); NONE stands for an unknown name and shows the normal face.
 */
namespace Braverex.Modules
{
    public enum Emotion
    {
        NONE,
        HAPPY,
        LAUGHING,
        SAD,
        ANGRY,
        SURPRISED,
        NORMAL,
        SLEEPING,
        AFRAID,
        TIRED
    }
}
