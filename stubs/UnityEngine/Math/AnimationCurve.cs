// Part of the Unity engine stand-in: UnityEngine.AnimationCurve and UnityEngine.Keyframe, a curve
// through keys, evaluated as Unity does: cubic Hermite between keys with their tangents, held at
// the end keys' values outside them.
namespace UnityEngine
{
    public struct Keyframe
    {
        private float m_Time;
        private float m_Value;
        private float m_InTangent;
        private float m_OutTangent;

        // A key with flat (zero) tangents.
        public Keyframe(float time, float value)
        {
            m_Time = time;
            m_Value = value;
            m_InTangent = 0f;
            m_OutTangent = 0f;
        }

        public float time { get { return m_Time; } set { m_Time = value; } }
        public float value { get { return m_Value; } set { m_Value = value; } }
        // Slope (value per unit of time) arriving at the key and leaving it.
        public float inTangent { get { return m_InTangent; } set { m_InTangent = value; } }
        public float outTangent { get { return m_OutTangent; } set { m_OutTangent = value; } }
    }

    public class AnimationCurve
    {
        private Keyframe[] m_Keys;

        public AnimationCurve()
        {
            m_Keys = new Keyframe[0];
        }

        public AnimationCurve(params Keyframe[] keys)
        {
            this.keys = keys;
        }

        // A copy of the keys, in time order; setting replaces them all.
        public Keyframe[] keys
        {
            get { return (Keyframe[])m_Keys.Clone(); }
            set
            {
                Keyframe[] sorted = value == null ? new Keyframe[0] : (Keyframe[])value.Clone();
                // Insertion sort: stable, and curves are short.
                for (int i = 1; i < sorted.Length; i++)
                {
                    Keyframe k = sorted[i];
                    int j = i - 1;
                    while (j >= 0 && sorted[j].time > k.time)
                    {
                        sorted[j + 1] = sorted[j];
                        j--;
                    }
                    sorted[j + 1] = k;
                }
                m_Keys = sorted;
            }
        }

        // The curve's value at time: 0 with no keys; the first or last key's value before the first
        // key or after the last; between two keys the cubic Hermite through their values with the
        // left key's outTangent and the right key's inTangent; a step (the left key's value) when
        // either of those tangents is infinite.
        public float Evaluate(float time)
        {
            Keyframe[] k = m_Keys;
            int n = k.Length;
            if (n == 0)
                return 0f;
            if (n == 1 || time <= k[0].time)
                return k[0].value;
            if (time >= k[n - 1].time)
                return k[n - 1].value;

            int i = 0;
            while (i < n - 2 && time >= k[i + 1].time)
                i++;
            Keyframe a = k[i];
            Keyframe b = k[i + 1];

            float dt = b.time - a.time;
            if (dt <= 0f)
                return b.value;
            if (float.IsInfinity(a.outTangent) || float.IsInfinity(b.inTangent))
                return a.value;

            float s = (time - a.time) / dt;
            float s2 = s * s;
            float s3 = s2 * s;
            float h00 = 2f * s3 - 3f * s2 + 1f;
            float h10 = s3 - 2f * s2 + s;
            float h01 = -2f * s3 + 3f * s2;
            float h11 = s3 - s2;
            return h00 * a.value + h10 * dt * a.outTangent + h01 * b.value + h11 * dt * b.inTangent;
        }
    }
}
