// Part of the Unity engine stand-in: UnityEngine.Random, the engine's random numbers. Seeded afresh
// at each start, as the engine does.
using System;

namespace UnityEngine
{
    public static class Random
    {
        private static readonly System.Random s_Random = new System.Random();

        // A float in [0, 1], both ends included.
        public static float value
        {
            get { return (float)(s_Random.Next() / (double)(int.MaxValue - 1)); }
        }

        // An int in [min, max): max excluded; min when the two are equal. With max below min,
        // an int in (max, min].
        public static int Range(int min, int max)
        {
            if (min == max)
                return min;
            if (max > min)
                return (int)(min + (long)(s_Random.NextDouble() * ((long)max - min)));
            return (int)(min - (long)(s_Random.NextDouble() * ((long)min - max)));
        }

        // A float in [min, max], both ends included.
        public static float Range(float min, float max)
        {
            return min + (max - min) * value;
        }

        // A point inside the circle of radius 1, spread evenly over its area.
        public static Vector2 insideUnitCircle
        {
            get
            {
                double angle = s_Random.NextDouble() * 2.0 * Math.PI;
                double radius = Math.Sqrt(s_Random.NextDouble());
                return new Vector2((float)(radius * Math.Cos(angle)), (float)(radius * Math.Sin(angle)));
            }
        }
    }
}
