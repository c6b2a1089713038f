/*
 * Whether the scene controllers on this object randomize their layouts is decided once, in Awake.
 * They read RandomBehaviourEnabled in Start, which Unity runs after the Awake calls.
 */
using UnityEngine;

namespace Braverex.Simulator.Scenes
{    /// <summary>
    ///     Allows the random scene to be enabled or disabled. Depend on Preferece "RandomWorldMode" optionally overriden by the
    ///     Editor
    /// </summary>
    public class RandomSceneController : MonoBehaviour
    {
        public bool RandomPreference;
        public bool ToggleRandomEditor = true;
        public bool RandomBehaviourEnabled { get; set; }

        void Awake()
        {
            // Check if context says random mode should be forced
            bool forceRandomMode = BraverexSimContext.RandomWorldModeOverride.HasValue;
            if (forceRandomMode)
            {
                var Preference = BraverexSimContext.RandomWorldModeOverride;
                RandomPreference = Preference.Value;
                RandomBehaviourEnabled = Preference.Value;
                return;
            }

            // The stored preference counts only when it equals 1. PlayerPrefs.GetInt returns 0 for
            // a missing key, which leaves random mode off outside the editor.
            if (PlayerPrefs.GetInt("RandomSceneBehaviour") == 1)
            {
                RandomPreference = true;
            }
            else
            {
                RandomPreference = false;
            }

            RandomBehaviourEnabled = false;
            // In the editor, ToggleRandomEditor, which is true by default, turns random mode on
            // even without the preference.
            if ((ToggleRandomEditor && Application.isEditor)
                || RandomPreference)
            {
                RandomBehaviourEnabled = true;
            }
        }
    }
}
