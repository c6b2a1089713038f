// Stand-in for Unity: keyframed curves (AnimationCurve, Keyframe), cubic Hermite between keys.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Clamp = 1,
        Loop = 2,
        PingPong = 4,
        ClampForever = 8,
    }

    [Serializable]
    public struct Keyframe
    {
        public float time;
        public float value;
        public float inTangent;
        public float outTangent;
        public float inWeight;
        public float outWeight;

        public Keyframe(float time, float value)
        {
            this.time = time;
            this.value = value;
            this.inTangent = 0f;
            this.outTangent = 0f;
            this.inWeight = 1f / 3f;
            this.outWeight = 1f / 3f;
        }

        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            this.time = time;
            this.value = value;
            this.inTangent = inTangent;
            this.outTangent = outTangent;
            this.inWeight = 1f / 3f;
            this.outWeight = 1f / 3f;
        }

        public Keyframe(float time, float value, float inTangent, float outTangent, float inWeight, float outWeight)
        {
            this.time = time;
            this.value = value;
            this.inTangent = inTangent;
            this.outTangent = outTangent;
            this.inWeight = inWeight;
            this.outWeight = outWeight;
        }
    }

    [Serializable]
    public class AnimationCurve : IEquatable<AnimationCurve>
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

        public Keyframe this[int index] => m_Keys[index];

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

        /// Adds a key with smooth tangents (the slope between its neighbours). Returns its index,
        /// or -1 when a key already exists at that time.
        public int AddKey(float time, float value)
        {
            int index = AddKey(new Keyframe(time, value));
            if (index < 0)
            {
                return index;
            }
            SmoothTangents(index);
            return index;
        }

        /// Adds the key as given. Returns its index, or -1 when a key already exists at that time.
        public int AddKey(Keyframe key)
        {
            int i = 0;
            while (i < m_Keys.Count && m_Keys[i].time < key.time)
            {
                i++;
            }
            if (i < m_Keys.Count && m_Keys[i].time == key.time)
            {
                return -1;
            }
            m_Keys.Insert(i, key);
            return i;
        }

        public int MoveKey(int index, Keyframe key)
        {
            m_Keys.RemoveAt(index);
            int added = AddKey(key);
            if (added < 0)
            {
                // Another key holds that time: put the old slot back with the new key's values.
                m_Keys.Insert(index, key);
                SortKeys();
                return index;
            }
            return added;
        }

        public void RemoveKey(int index)
        {
            m_Keys.RemoveAt(index);
        }

        public void ClearKeys()
        {
            m_Keys.Clear();
        }

        public void CopyFrom(AnimationCurve other)
        {
            m_Keys = other == null ? new List<Keyframe>() : new List<Keyframe>(other.m_Keys);
            preWrapMode = other == null ? WrapMode.Clamp : other.preWrapMode;
            postWrapMode = other == null ? WrapMode.Clamp : other.postWrapMode;
        }

        /// Sets the key's tangents to the slope between its neighbours (one-sided at the ends).
        public void SmoothTangents(int index, float weight)
        {
            SmoothTangents(index);
        }

        private void SmoothTangents(int index)
        {
            Keyframe k = m_Keys[index];
            float tangent = 0f;
            bool hasPrev = index > 0;
            bool hasNext = index < m_Keys.Count - 1;
            if (hasPrev && hasNext)
            {
                Keyframe p = m_Keys[index - 1];
                Keyframe n = m_Keys[index + 1];
                float dt = n.time - p.time;
                tangent = dt != 0f ? (n.value - p.value) / dt : 0f;
            }
            else if (hasPrev)
            {
                Keyframe p = m_Keys[index - 1];
                float dt = k.time - p.time;
                tangent = dt != 0f ? (k.value - p.value) / dt : 0f;
            }
            else if (hasNext)
            {
                Keyframe n = m_Keys[index + 1];
                float dt = n.time - k.time;
                tangent = dt != 0f ? (n.value - k.value) / dt : 0f;
            }
            k.inTangent = tangent;
            k.outTangent = tangent;
            m_Keys[index] = k;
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

        public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            if (timeStart == timeEnd)
            {
                return new AnimationCurve(new Keyframe(timeStart, valueStart));
            }
            return new AnimationCurve(
                new Keyframe(timeStart, valueStart, 0f, 0f),
                new Keyframe(timeEnd, valueEnd, 0f, 0f));
        }

        public static AnimationCurve Constant(float timeStart, float timeEnd, float value)
        {
            return Linear(timeStart, value, timeEnd, value);
        }

        public bool Equals(AnimationCurve other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            if (m_Keys.Count != other.m_Keys.Count || preWrapMode != other.preWrapMode || postWrapMode != other.postWrapMode)
            {
                return false;
            }
            for (int i = 0; i < m_Keys.Count; i++)
            {
                Keyframe a = m_Keys[i];
                Keyframe b = other.m_Keys[i];
                if (a.time != b.time || a.value != b.value || a.inTangent != b.inTangent || a.outTangent != b.outTangent)
                {
                    return false;
                }
            }
            return true;
        }

        public override bool Equals(object obj) => obj is AnimationCurve c && Equals(c);

        public override int GetHashCode()
        {
            int hash = m_Keys.Count;
            foreach (Keyframe k in m_Keys)
            {
                hash = HashCode.Combine(hash, k.time, k.value, k.inTangent, k.outTangent);
            }
            return hash;
        }
    }
}
