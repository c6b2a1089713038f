// Stand-in for Unity: AudioClip (length from its samples) and AudioSource, which plays by timing
// alone in scaled game time; no sound is made.
using System;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        private int _samples;
        private int _frequency = 44100;

        private AudioClip()
        {
        }

        /// <summary>Length in seconds: the samples per channel over the frequency.</summary>
        public float length => _frequency > 0 ? (float)_samples / _frequency : 0f;

        /// <summary>A silent clip of <paramref name="lengthSamples"/> samples per channel.</summary>
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            if (lengthSamples <= 0 || channels <= 0 || frequency <= 0)
            {
                throw new ArgumentException("Length of created clip, channels and frequency must be larger than 0");
            }
            return new AudioClip
            {
                name = name,
                _samples = lengthSamples,
                _frequency = frequency
            };
        }
    }

    /// <summary>
    /// Plays its clip by timing: <see cref="isPlaying"/> is true from <see cref="Play"/> until the
    /// clip's length has passed in scaled time (<see cref="Time.time"/>), or until stopped.
    /// Disabling the source stops it; enabling it plays the clip, as play on awake does.
    /// </summary>
    public class AudioSource : Behaviour
    {
        private AudioClip _clip;

        [NonSerialized] private bool _playing;
        [NonSerialized] private float _startTime;

        public AudioClip clip
        {
            get => _clip;
            set => _clip = value;
        }

        public bool isPlaying => _playing && _clip != null && Time.time - _startTime < _clip.length;

        /// <summary>Plays the clip from the start.</summary>
        public void Play()
        {
            _playing = true;
            _startTime = Time.time;
        }

        public void Stop()
        {
            _playing = false;
        }

        private void OnEnable()
        {
            if (_clip != null)
            {
                Play();
            }
        }

        private void OnDisable()
        {
            Stop();
        }
    }
}
