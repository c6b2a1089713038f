// Stand-in for Unity: keyframed curves (AnimationCurve, Keyframe), cubic Hermite between keys.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Only Clamp, Loop and PingPong are defined here, while Unity's WrapMode also has Default,
    /// Once and ClampForever.
    /// </summary>
    public enum WrapMode
    {
        Clamp = 1,
        Loop = 2,
        PingPong = 4,
    }

    /// <summary>
    /// Unlike Unity's Keyframe, this one has no in or out weights and no weighted mode, so a
    /// tangent cannot be weighted and every segment is evaluated as a plain cubic Hermite.
    /// </summary>
    [Serializable]
    public struct Keyframe
    {
        public float time;
        public float value;
        public float inTangent;
        public float outTangent;

        public Keyframe(float time, float value)
        {
            this.time = time;
            this.value = value;
            this.inTangent = 0f;
            this.outTangent = 0f;
        }

        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            this.time = time;
            this.value = value;
            this.inTangent = inTangent;
            this.outTangent = outTangent;
        }
    }

    /// <summary>
    /// This curve has no AddKey, MoveKey, RemoveKey or SmoothTangents, which Unity's AnimationCurve
    /// has; here the keys change only through the keys setter or the constructors.
    /// </summary>
    [Serializable]
    public class AnimationCurve
    {
        private List<Keyframe> m_Keys = new List<Keyframe>();

        public WrapMode preWrapMode = WrapMode.Clamp;

        public WrapMode postWrapMode = WrapMode.Clamp;

        public AnimationCurve()
        {
        }

        public AnimationCurve(params Keyframe[] keys)
        {
            this.keys = keys;
        }

        /// A copy of the keys, ordered by time; setting replaces them (sorted by time).
        public Keyframe[] keys
        {
            get => m_Keys.ToArray();
            set
            {
                m_Keys = value == null ? new List<Keyframe>() : new List<Keyframe>(value);
                SortKeys();
            }
        }

        public int length => m_Keys.Count;

        private void SortKeys()
        {
            // Stable by time.
            List<Keyframe> sorted = new List<Keyframe>(m_Keys.Count);
            foreach (Keyframe k in m_Keys)
            {
                int i = sorted.Count;
                while (i > 0 && sorted[i - 1].time > k.time)
                {
                    i--;
                }
                sorted.Insert(i, k);
            }
            m_Keys = sorted;
        }

        /// Value at time: cubic Hermite between the surrounding keys with their out/in tangents;
        /// outside the keys the curve is clamped (or loops / ping-pongs by the wrap modes).
        public float Evaluate(float time)
        {
            int count = m_Keys.Count;
            if (count == 0)
            {
                return 0f;
            }
            if (count == 1)
            {
                return m_Keys[0].value;
            }
            Keyframe first = m_Keys[0];
            Keyframe last = m_Keys[count - 1];
            float span = last.time - first.time;
            if (time < first.time)
            {
                time = Wrap(time, first.time, span, preWrapMode);
            }
            else if (time > last.time)
            {
                time = Wrap(time, first.time, span, postWrapMode);
            }
            if (time <= first.time)
            {
                return first.value;
            }
            if (time >= last.time)
            {
                return last.value;
            }
            int i = 1;
            while (i < count - 1 && m_Keys[i].time < time)
            {
                i++;
            }
            return Hermite(m_Keys[i - 1], m_Keys[i], time);
        }

        private static float Wrap(float time, float start, float span, WrapMode mode)
        {
            if (span <= 0f)
            {
                return start;
            }
            switch (mode)
            {
                case WrapMode.Loop:
                    return start + Mathf.Repeat(time - start, span);
                case WrapMode.PingPong:
                    return start + Mathf.PingPong(time - start, span);
                default:
                    return time;
            }
        }

        private static float Hermite(Keyframe k0, Keyframe k1, float time)
        {
            float dt = k1.time - k0.time;
            if (dt <= 0f)
            {
                return k1.value;
            }
            float m0 = k0.outTangent;
            float m1 = k1.inTangent;
            if (float.IsInfinity(m0) || float.IsInfinity(m1) || float.IsNaN(m0) || float.IsNaN(m1))
            {
                // An infinite tangent makes the segment a step: hold the first key's value.
                return k0.value;
            }
            float t = (time - k0.time) / dt;
            float t2 = t * t;
            float t3 = t2 * t;
            float h00 = 2f * t3 - 3f * t2 + 1f;
            float h10 = t3 - 2f * t2 + t;
            float h01 = -2f * t3 + 3f * t2;
            float h11 = t3 - t2;
            return h00 * k0.value + h10 * dt * m0 + h01 * k1.value + h11 * dt * m1;
        }

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            if (timeStart == timeEnd)
            {
                return new AnimationCurve(new Keyframe(timeStart, valueStart));
            }
            float tangent = (valueEnd - valueStart) / (timeEnd - timeStart);
            return new AnimationCurve(
                new Keyframe(timeStart, valueStart, 0f, tangent),
                new Keyframe(timeEnd, valueEnd, tangent, 0f));
        }
    }
}
