/*
 * Holds the learner's programming level and clue level and saves every change to PlayerPrefs under
 * "programming_level" and "clue_level", so both persist between sessions.
 */
using UnityEngine;

namespace Braverex.Simulator.ITS
{
    public class ProfileData
    {
        public int ProgrammingLevel { get; set; }

        public int ClueLevel { get; set; }

        public ProfileData()
        {
            // When a key is missing, the property and the stored value both get the default.
            if (PlayerPrefs.HasKey("programming_level"))
            {
                ProgrammingLevel = PlayerPrefs.GetInt("programming_level");
            }
            else
            {
                ProgrammingLevel = 3;
                PlayerPrefs.SetInt("programming_level", 3);
            }

            if (PlayerPrefs.HasKey("clue_level"))
            {
                ClueLevel = PlayerPrefs.GetInt("clue_level");
            }
            else
            {
                PlayerPrefs.SetInt("clue_level", 0);
            }
        }

        /// <summary>
        /// The programming level stays between 0 and 3. A step past either end is ignored and
        /// nothing is saved.
        /// </summary>
        public void IncreaseProgrammingLevel()
        {
            if (ProgrammingLevel < 3)
            {
                ProgrammingLevel += 1;
                PlayerPrefs.SetInt("programming_level", ProgrammingLevel);
            }

        }

        public void DecreaseProgrammingLevel()
        {
            if (ProgrammingLevel > 0)
            {
                ProgrammingLevel -= 1;
                PlayerPrefs.SetInt("programming_level", ProgrammingLevel);
            }

        }

        /// <summary>
        /// The clue level has no limits in either direction. Each step is saved at once.
        /// </summary>
        public void IncreaseClueLevel()
        {
            ClueLevel += 1;
            PlayerPrefs.SetInt("clue_level", ClueLevel);
        }

        public void DecreaseClueLevel()
        {
            ClueLevel -= 1;
            PlayerPrefs.SetInt("clue_level", ClueLevel);
        }

    }
}
