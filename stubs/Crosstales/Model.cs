// Stand-in for the text-to-speech package's data types (namespaces Crosstales.RTVoice.Model and
// Crosstales.RTVoice.Model.Enum).
using UnityEngine;

namespace Crosstales.RTVoice.Model.Enum
{
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}

namespace Crosstales.RTVoice.Model
{
    using Crosstales.RTVoice.Model.Enum;

    /// <summary>A voice that text can be spoken with.</summary>
    public class Voice
    {
        public string Name;
        public string Culture;
        public Gender Gender;
        public string Description;

        public Voice(string name, string culture, Gender gender = Gender.Unknown, string description = "")
        {
            Name = name;
            Culture = culture ?? "";
            Gender = gender;
            Description = description ?? "";
        }

        /// <summary>The culture's language part: "en" for "en-US".</summary>
        public string Language
        {
            get
            {
                int dash = Culture.IndexOf('-');
                return dash < 0 ? Culture : Culture.Substring(0, dash);
            }
        }

        public override string ToString()
        {
            return Name + " (" + Culture + ")";
        }
    }

    /// <summary>One text being spoken, as the speaker's events report it.</summary>
    public class Wrapper
    {
        public string Uid;
        public string Text;
        public AudioSource Source;
        public Voice Voice;
        public bool SpeakImmediately;
        public float Rate;
        public float Pitch;
        public float Volume;
        public string OutputFile;
        public bool ForceSSML;

        /// <summary>Seconds the text takes to speak.</summary>
        public float Duration;

        /// <summary>Scaled game time at which speaking began, or -1 while waiting.</summary>
        public float StartTime = -1f;
    }
}
