// Stand-in for the text-to-speech package (namespace Crosstales.RTVoice): the speaker speaks by
// timing alone; no sound is synthesized.
using System;
using System.Collections.Generic;
using Crosstales.RTVoice.Model;
using Crosstales.RTVoice.Model.Enum;
using UnityEngine;

namespace Crosstales.RTVoice
{
    /// <summary>
    /// Speaks text by timing: a text takes its length over (<see cref="CharactersPerSecond"/> ×
    /// rate) seconds of scaled game time. A text spoken immediately starts at once; any other text
    /// waits until nothing is being spoken. When a text starts, <see cref="OnSpeakStart"/> fires and
    /// its audio source, if any, plays a silent clip of that duration (so the source's isPlaying
    /// follows the speech). The frame after the duration has passed, <see cref="OnSpeakComplete"/>
    /// fires. <see cref="Silence()"/> drops every text and stops their sources without completion
    /// events.
    /// </summary>
    public class Speaker : MonoBehaviour
    {
        public const float CharactersPerSecond = 14f;

        private const int SpeechClipFrequency = 22050;

        /// <summary>The voices to choose from; the player may add its own.</summary>
        public List<Voice> Voices = new List<Voice>
        {
            new Voice("English (United States)", "en-US", Gender.Female),
            new Voice("English (United Kingdom)", "en-GB", Gender.Male),
            new Voice("Spanish (Spain)", "es-ES", Gender.Female),
            new Voice("Spanish (Mexico)", "es-MX", Gender.Male)
        };

        public event Action<Wrapper> OnSpeakStart;

        public event Action<Wrapper> OnSpeakComplete;

        [NonSerialized] private readonly List<Wrapper> _speaking = new List<Wrapper>();
        [NonSerialized] private readonly List<Wrapper> _waiting = new List<Wrapper>();
        [NonSerialized] private readonly Dictionary<Wrapper, AudioClip> _clips = new Dictionary<Wrapper, AudioClip>();

        /// <summary>True while a text is being spoken.</summary>
        public bool isSpeaking => _speaking.Count > 0;

        /// <summary>True while a text is being spoken or waits to be.</summary>
        public bool isBusy => _speaking.Count > 0 || _waiting.Count > 0;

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
                Text = text,
                Source = source,
                Voice = voice,
                SpeakImmediately = speakImmediately,
                Rate = rate,
                Pitch = pitch,
                Volume = volume,
                OutputFile = outputFile,
                ForceSSML = forceSSML,
                Duration = SpeechDuration(text, rate)
            };
            if (speakImmediately || (_speaking.Count == 0 && _waiting.Count == 0))
            {
                Begin(wrapper);
            }
            else
            {
                _waiting.Add(wrapper);
            }
            return wrapper.Uid;
        }

        /// <summary>Stops every text, spoken or waiting.</summary>
        public void Silence()
        {
            foreach (Wrapper wrapper in _speaking.ToArray())
            {
                StopSource(wrapper);
            }
            _speaking.Clear();
            _waiting.Clear();
            _clips.Clear();
        }

        /// <summary>Stops the text with this id.</summary>
        public void Silence(string uid)
        {
            _waiting.RemoveAll(w => w.Uid == uid);
            foreach (Wrapper wrapper in _speaking.ToArray())
            {
                if (wrapper.Uid == uid)
                {
                    StopSource(wrapper);
                    _speaking.Remove(wrapper);
                    _clips.Remove(wrapper);
                }
            }
        }

        /// <summary>The voice with this name (case ignored), or null.</summary>
        public Voice VoiceForName(string name)
        {
            return Voices.Find(v => string.Equals(v.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The index-th voice whose culture is this one ("en-US"), or whose language is this one
        /// ("en"), case and '_' versus '-' ignored; null when there is none.
        /// </summary>
        public Voice VoiceForCulture(string culture, int index = 0)
        {
            List<Voice> matches = VoicesForCulture(culture);
            return index >= 0 && index < matches.Count ? matches[index] : null;
        }

        public List<Voice> VoicesForCulture(string culture)
        {
            string wanted = (culture ?? "").Replace('_', '-');
            return Voices.FindAll(v =>
                string.Equals(v.Culture.Replace('_', '-'), wanted, StringComparison.OrdinalIgnoreCase)
                || string.Equals(v.Language, wanted, StringComparison.OrdinalIgnoreCase));
        }

        private void Begin(Wrapper wrapper)
        {
            wrapper.StartTime = Time.time;
            _speaking.Add(wrapper);
            if (wrapper.Source != null)
            {
                int samples = Math.Max(1, (int)Math.Round(wrapper.Duration * SpeechClipFrequency));
                AudioClip clip = AudioClip.Create("Speech " + wrapper.Uid, samples, 1, SpeechClipFrequency, false);
                _clips[wrapper] = clip;
                wrapper.Source.clip = clip;
                wrapper.Source.Play();
            }
            OnSpeakStart?.Invoke(wrapper);
        }

        private void StopSource(Wrapper wrapper)
        {
            if (wrapper.Source != null && _clips.TryGetValue(wrapper, out AudioClip clip) && wrapper.Source.clip == clip)
            {
                wrapper.Source.Stop();
            }
        }

        private void Update()
        {
            float now = Time.time;
            foreach (Wrapper wrapper in _speaking.ToArray())
            {
                if (now - wrapper.StartTime >= wrapper.Duration && _speaking.Remove(wrapper))
                {
                    _clips.Remove(wrapper);
                    OnSpeakComplete?.Invoke(wrapper);
                }
            }
            if (_speaking.Count == 0 && _waiting.Count > 0)
            {
                Wrapper next = _waiting[0];
                _waiting.RemoveAt(0);
                Begin(next);
            }
        }
    }
}
