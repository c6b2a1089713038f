// Stand-in for Unity: AudioClip (length from its samples) and AudioSource, which plays by timing
// alone in scaled game time; no sound is made.
using System;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        private int _samples;
        private int _channels = 1;
        private int _frequency = 44100;

        private AudioClip()
        {
        }

        /// <summary>Length in seconds: the samples per channel over the frequency.</summary>
        public float length => _frequency > 0 ? (float)_samples / _frequency : 0f;

        /// <summary>Samples per channel.</summary>
        public int samples => _samples;

        public int channels => _channels;

        public int frequency => _frequency;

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
                _channels = channels,
                _frequency = frequency
            };
        }
    }

    /// <summary>
    /// Plays its clip by timing: <see cref="isPlaying"/> is true from <see cref="Play"/> until the
    /// clip's length has passed in scaled time (<see cref="Time.time"/>) at the source's pitch, or
    /// until stopped; a looping clip plays until stopped. One-shots count as playing too. Disabling
    /// the source stops it; enabling it plays the clip when <see cref="playOnAwake"/> is set.
    /// </summary>
    public class AudioSource : Behaviour
    {
        private AudioClip _clip;
        private float _volume = 1f;
        private float _pitch = 1f;
        private bool _loop;
        private bool _playOnAwake = true;
        private bool _mute;
        private float _spatialBlend;

        [NonSerialized] private bool _playing;
        [NonSerialized] private bool _paused;
        // Clip position (seconds) at _anchorTime; the position advances at |pitch| from there.
        [NonSerialized] private float _anchorPosition;
        [NonSerialized] private float _anchorTime;
        [NonSerialized] private float _oneShotsEnd = float.NegativeInfinity;

        public AudioClip clip
        {
            get => _clip;
            set => _clip = value;
        }

        /// <summary>0 to 1.</summary>
        public float volume
        {
            get => _volume;
            set => _volume = Mathf.Clamp01(value);
        }

        /// <summary>-3 to 3; the clip plays for its length over |pitch|.</summary>
        public float pitch
        {
            get => _pitch;
            set
            {
                float position = RawPosition();
                _pitch = Mathf.Clamp(value, -3f, 3f);
                Anchor(position);
            }
        }

        public bool loop
        {
            get => _loop;
            set => _loop = value;
        }

        public bool playOnAwake
        {
            get => _playOnAwake;
            set => _playOnAwake = value;
        }

        public bool mute
        {
            get => _mute;
            set => _mute = value;
        }

        /// <summary>0 (2D) to 1 (3D).</summary>
        public float spatialBlend
        {
            get => _spatialBlend;
            set => _spatialBlend = Mathf.Clamp01(value);
        }

        private static float Now => Time.time;

        private float ClipLength => _clip != null ? _clip.length : 0f;

        private float RawPosition()
        {
            if (!_playing)
            {
                return 0f;
            }
            if (_paused)
            {
                return _anchorPosition;
            }
            return _anchorPosition + (Now - _anchorTime) * Math.Abs(_pitch);
        }

        private void Anchor(float position)
        {
            _anchorPosition = position;
            _anchorTime = Now;
        }

        public bool isPlaying
        {
            get
            {
                if (_paused)
                {
                    return false;
                }
                if (Now < _oneShotsEnd)
                {
                    return true;
                }
                if (!_playing || _clip == null)
                {
                    return false;
                }
                return _loop || RawPosition() < ClipLength;
            }
        }

        /// <summary>Playback position in seconds within the clip (wrapping when looping).</summary>
        public float time
        {
            get
            {
                float length = ClipLength;
                float position = RawPosition();
                if (length <= 0f)
                {
                    return 0f;
                }
                if (_loop)
                {
                    return position % length;
                }
                return position < length ? position : 0f;
            }
            set => Anchor(Math.Max(0f, value));
        }

        /// <summary>Plays the clip from the start.</summary>
        public void Play()
        {
            _playing = true;
            _paused = false;
            Anchor(0f);
        }

        /// <summary>Plays a clip on top of the current one; it counts as playing for its length.</summary>
        public void PlayOneShot(AudioClip clip)
        {
            PlayOneShot(clip, 1f);
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (clip == null)
            {
                return;
            }
            float pitch = Math.Abs(_pitch);
            float end = pitch > 0f ? Now + clip.length / pitch : float.PositiveInfinity;
            _oneShotsEnd = Math.Max(_oneShotsEnd, end);
        }

        public void Stop()
        {
            _playing = false;
            _paused = false;
            _oneShotsEnd = float.NegativeInfinity;
            Anchor(0f);
        }

        public void Pause()
        {
            if (_playing && !_paused)
            {
                Anchor(RawPosition());
                _paused = true;
            }
        }

        public void UnPause()
        {
            if (_paused)
            {
                _paused = false;
                Anchor(_anchorPosition);
            }
        }

        private void OnEnable()
        {
            if (_playOnAwake && _clip != null)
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
