// Stand-in for Unity: the global random number generator (xorshift128, deterministic for a seed).
using System;

namespace UnityEngine
{
    public static class Random
    {
        private static uint _x;
        private static uint _y;
        private static uint _z;
        private static uint _w;

        static Random()
        {
            InitState(Environment.TickCount ^ (int)DateTime.UtcNow.Ticks);
        }

        /// Seeds the generator; the same seed gives the same sequence. The four state words are
        /// drawn from the seed by a splitmix64 sequence so that nearby seeds give unrelated streams.
        public static void InitState(int seed)
        {
            ulong sm = (ulong)(uint)seed;
            _x = SplitMix(ref sm);
            _y = SplitMix(ref sm);
            _z = SplitMix(ref sm);
            _w = SplitMix(ref sm);
            if ((_x | _y | _z | _w) == 0u)
            {
                _w = 1u;
            }
        }

        private static uint SplitMix(ref ulong state)
        {
            state += 0x9E3779B97F4A7C15UL;
            ulong z = state;
            z = (z ^ (z >> 30)) * 0xBF58476D1CE4E5B9UL;
            z = (z ^ (z >> 27)) * 0x94D049BB133111EBUL;
            z ^= z >> 31;
            return (uint)(z >> 32);
        }

        private static uint NextUInt()
        {
            uint t = _x ^ (_x << 11);
            _x = _y;
            _y = _z;
            _z = _w;
            _w = _w ^ (_w >> 19) ^ t ^ (t >> 8);
            return _w;
        }

        /// Uniform in [0, 1], both ends included.
        public static float value => (NextUInt() & 0x7FFFFFu) / 8388607f;

        /// Uniform float in [minInclusive, maxInclusive].
        public static float Range(float minInclusive, float maxInclusive)
        {
            float t = value;
            return minInclusive + (maxInclusive - minInclusive) * t;
        }

        /// Uniform int in [minInclusive, maxExclusive); returns minInclusive when maxExclusive <= minInclusive.
        public static int Range(int minInclusive, int maxExclusive)
        {
            if (maxExclusive <= minInclusive)
            {
                return minInclusive;
            }
            uint span = (uint)((long)maxExclusive - minInclusive);
            return (int)(minInclusive + (long)(NextUInt() % span));
        }

        public static Vector3 onUnitSphere
        {
            get
            {
                float z = value * 2f - 1f;
                float angle = value * 2f * Mathf.PI;
                float r = (float)Math.Sqrt(Math.Max(0f, 1f - z * z));
                return new Vector3(r * (float)Math.Cos(angle), r * (float)Math.Sin(angle), z);
            }
        }

        public static Vector3 insideUnitSphere
        {
            get
            {
                Vector3 dir = onUnitSphere;
                float radius = (float)Math.Pow(value, 1.0 / 3.0);
                return dir * radius;
            }
        }

        public static Vector2 insideUnitCircle
        {
            get
            {
                float angle = value * 2f * Mathf.PI;
                float radius = (float)Math.Sqrt(value);
                return new Vector2(radius * (float)Math.Cos(angle), radius * (float)Math.Sin(angle));
            }
        }
    }
}
