/*
 * The Resources assets that the Unity project ships and the scripts load by path, as blank
 * stand-ins (no art): the emotion faces and the emotion sounds. They are registered because the
 * faces are loaded without a type, which gives no placeholder.
 */
using UnityEngine;

namespace Player
{
    public static class Assets
    {
        /// <summary>The face textures EmotionModule loads from "Textures/Faces/" (HAPPY shows "smile").</summary>
        private static readonly string[] Faces = { "normal", "smile", "laughing", "sad", "angry", "surprised", "sleeping", "afraid", "tired" };

        /// <summary>The sound families EmotionSoundModule plays, with their number of variants.</summary>
        private static readonly (string name, int variants)[] Sounds =
        {
            ("angry", 3), ("purring", 3), ("approve", 3), ("disapprove", 6), ("discomfort", 2), ("doubtful", 2),
            ("laugh", 8), ("mumble", 7), ("likes", 1), ("moan", 4), ("ouch", 4), ("thinking", 2), ("various", 2)
        };

        /// <summary>Each face is a blank texture; each sound variant "name01_r01", ... a silent clip of one second.</summary>
        public static void Register()
        {
            foreach (string face in Faces)
            {
                Resources.Register("Textures/Faces/" + face, new Texture2D(2, 2) { name = face });
            }
            foreach ((string name, int variants) in Sounds)
            {
                for (int i = 1; i <= variants; i++)
                {
                    string clip = name + i.ToString("d2") + "_r01";
                    Resources.Register("Sounds/SoundModule/" + clip, AudioClip.Create(clip, 44100, 1, 44100, false));
                }
            }
        }
    }
}
