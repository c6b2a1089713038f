/*
 * Sounds the emotion sound module plays; each one selects a family of numbered clips under
 * Resources "Sounds/SoundModule/".
 */
namespace Braverex.Modules
{
    public enum SoundType
    {
        ANGRY_SOUND,
        PURR_SOUND,
        APPROVE_SOUND,
        DISAPPROVE_SOUND,
        DISCOMFORT_SOUND,
        DOUBTFUL_SOUND,
        LAUGH_SOUND,
        MUMBLE_SOUND,
        LIKES_SOUND,
        MOAN_SOUND,
        OUCH_SOUND,
        THINKING_SOUND,
        VARIOUS_SOUND
    }
}
