// Stand-in for the text-to-speech package (namespace Crosstales.RTVoice): the speaker speaks by
// timing alone; no sound is synthesized.
using System;
using System.Collections.Generic;
using Crosstales.RTVoice.Model;
using UnityEngine;

namespace Crosstales.RTVoice
{
    /// <summary>
    /// Speaks text by timing: a text takes its length over (<see cref="CharactersPerSecond"/> ×
    /// rate) seconds of scaled game time, from the moment it is spoken (the scripts always speak
    /// immediately). Its audio source, if any, plays a silent clip of that duration, so the
    /// source's isPlaying follows the speech.
    /// </summary>
    public class Speaker : MonoBehaviour
    {
        public const float CharactersPerSecond = 14f;

        private const int SpeechClipFrequency = 22050;

        [NonSerialized] private readonly List<Wrapper> _speaking = new List<Wrapper>();

        /// <summary>True while a text is being spoken.</summary>
        public bool isSpeaking => _speaking.Count > 0;

        /// <summary>Seconds a text takes at a rate (a rate of 0 or less counts as 1).</summary>
        public static float SpeechDuration(string text, float rate)
        {
            if (rate <= 0f)
            {
                rate = 1f;
            }
            return (text ?? "").Length / (CharactersPerSecond * rate);
        }

        /// <summary>Speaks a text and returns its id, or null when there is no text.</summary>
        public string Speak(string text, AudioSource source = null, Voice voice = null, bool speakImmediately = true,
            float rate = 1f, float pitch = 1f, float volume = 1f, string outputFile = "", bool forceSSML = true)
        {
            if (string.IsNullOrEmpty(text))
            {
                Debug.LogWarning("Speaker: there is no text to speak.");
                return null;
            }
            Wrapper wrapper = new Wrapper
            {
                Uid = Guid.NewGuid().ToString(),
                Duration = SpeechDuration(text, rate),
                StartTime = Time.time
            };
            _speaking.Add(wrapper);
            if (source != null)
            {
                int samples = Math.Max(1, (int)Math.Round(wrapper.Duration * SpeechClipFrequency));
                source.clip = AudioClip.Create("Speech " + wrapper.Uid, samples, 1, SpeechClipFrequency, false);
                source.Play();
            }
            return wrapper.Uid;
        }

        private void Update()
        {
            _speaking.RemoveAll(wrapper => Time.time - wrapper.StartTime >= wrapper.Duration);
        }
    }
}
