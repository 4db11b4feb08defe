/*
 * Float and integer math helpers for the client: most wrap System.Math and cast back to float or
 * int, the rest are plain comparisons. None keeps state, so any method can be called in any order.
 */
using System;

namespace UnityEngine
{
    /// <summary>
    /// The client's own math helpers beside the engine's Mathf, with integer
    /// overloads where callers pass integers.
    /// </summary>
    public static class MathU
    {
        public static int Abs(int value)
        {
            return value < 0 ? -value : value;
        }

        public static float Abs(float value)
        {
            return value < 0f ? -value : value;
        }

        public static bool Approximately(float a, float b)
        {
            // The default tolerance is a millionth of the larger magnitude, but never below 8 *
            // float.Epsilon, so values near zero can still compare equal. For example, 1000 and
            // 1000.0009 differ by about 0.0009, which is within the 0.001 tolerance.
            return Approximately(a, b, Math.Max(1E-06f * Math.Max(Math.Abs(a), Math.Abs(b)), float.Epsilon * 8f));
        }

        public static bool Approximately(float a, float b, float epsilon)
        {
            return Math.Abs(a - b) <= epsilon;
        }

        public static float Atan(float value)
        {
            return (float) Math.Atan(value);
        }

        public static int CeilToInt(float value)
        {
            return (int) Math.Ceiling(value);
        }

        public static int Clamp(int value, int min, int max)
        {
            return value < min ? min : value > max ? max : value;
        }

        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }

        public static float Clamp01(float value)
        {
            return value < 0f ? 0f : value > 1f ? 1f : value;
        }

        public static float Cos(float value)
        {
            return (float) Math.Cos(value);
        }

        /// <summary>
        /// The shortest signed difference from current to target, in degrees (-180 to 180).
        /// </summary>
        public static float DeltaAngle(float current, float target)
        {
            // C# % keeps the sign of the dividend, so delta starts in (-360, 360) and the branches
            // fold it into (-180, 180]. For example, current 350 and target 10 give -340, and
            // adding 360 gives 20.
            float delta = (target - current) % 360f;
            if (delta > 180f)
            {
                delta -= 360f;
            }
            else if (delta <= -180f)
            {
                delta += 360f;
            }
            return delta;
        }

        /// <summary>
        /// Floor by truncation, corrected for negative values.
        /// </summary>
        public static int FastFloor(float value)
        {
            int truncated = (int) value;
            // The cast truncates toward zero, so -1.5 first becomes -1; since -1.5 < -1, the
            // result steps down to -2. Whole negatives such as -2.0 stay as they are.
            return value < truncated ? truncated - 1 : truncated;
        }

        public static int FloorToInt(float value)
        {
            return (int) Math.Floor(value);
        }

        public static float Lerp(float from, float to, float t)
        {
            // t is clamped first, so the result never extrapolates: t = 1.5 returns to, and t = -1
            // returns from.
            return from + (to - from) * Clamp(t, 0f, 1f);
        }

        public static int Max(int a, int b)
        {
            return a > b ? a : b;
        }

        public static float Max(float a, float b)
        {
            return a > b ? a : b;
        }

        public static int Max(int a, int b, int c)
        {
            return Max(Max(a, b), c);
        }

        public static int Min(int a, int b)
        {
            return a < b ? a : b;
        }

        public static float Min(float a, float b)
        {
            return a < b ? a : b;
        }

        public static int RoundToInt(float value)
        {
            // This is banker's rounding: 2.5 gives 2 and 3.5 gives 4, rather than rounding away
            // from zero.
            return (int) Math.Round(value, MidpointRounding.ToEven);
        }

        public static float Sign(float value)
        {
            // Zero counts as positive and gives 1, so this never returns 0.
            return value >= 0f ? 1f : -1f;
        }

        public static float Sin(float value)
        {
            return (float) Math.Sin(value);
        }

        public static float Sqrt(float value)
        {
            return (float) Math.Sqrt(value);
        }
    }
}
