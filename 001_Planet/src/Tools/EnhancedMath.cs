using System;
using UnityEngine;

namespace Planet.Tools
{
    /// <summary>
    /// Contains rounding helpers and extension methods for the UnityEngine.Rect class.
    /// </summary>
    public static class EnhancedMath
    {
        /// <summary>
        /// Rounds towards the next whole number.
        /// </summary>
        /// <param name="value">
        /// The input value. This value will never be altered.
        /// </param>
        /// <param name="precision">
        /// The wanted precision after the rounded value.
        /// </param>
        /// <returns>
        /// Returns a value that is an approximation of the original value,
        /// rounded according to the wanted precision.
        /// </returns>
        public static double RoundUp(double value, int precision)
        {
            // Scales so the wanted digit becomes the units digit. For example, 1.231 with
            // precision 2 gives 123.1, then 124, then 1.24. A negative precision works on tens:
            // 1234 with -1 gives 1240.
            value *= Math.Pow(10, precision);
            // Ceiling goes towards positive infinity, so -1.239 with precision 2 gives -1.23.
            value = Math.Ceiling(value);
            return value * Math.Pow(10, -precision);
        }
        
        /// <summary>
        /// Rounds towards the next lowest whole number.
        /// </summary>
        /// <param name="value">
        /// The input value. This value will never be altered.
        /// </param>
        /// <param name="precision">
        /// The wanted precision after the rounded value.
        /// </param>
        /// <returns>
        /// Returns a value that is an approximation of the original value,
        /// rounded according to the wanted precision.
        /// </returns>
        public static double RoundDown(double value, int precision)
        {
            value *= Math.Pow(10, precision);
            // Floor goes towards negative infinity, so -1.231 with precision 2 gives -1.24.
            value = Math.Floor(value);
            return value * Math.Pow(10, -precision);
        }

        /// <summary>
        /// Scales a rectangle’s width and height by the given values.
        /// </summary>
        /// <param name="obj">
        /// The original rect. This instance will never be altered.
        /// </param>
        /// <param name="scaleX">
        /// The scale value for width. If negative, the rect
        /// will be mirrored horizontally.
        /// </param>
        /// <param name="scaleY">
        /// The scale value for height.
        /// </param>
        /// <returns>
        /// Returns a new rectangle.
        /// </returns>
        public static Rect Scale(this Rect obj, float scaleX = 1.0f, float scaleY = 1.0f)
        {
            // Moves x to the right edge first so the negative width spans back over the same area.
            // For example, x 10, width 20, scaleX -1 gives x 30, width -20.
            if (scaleX < 0.0f)
                obj.x += obj.width;
            obj.width *= scaleX;
            obj.height *= scaleY;
            return obj;
        }

        /// <summary>
        /// Translates the rect by shifting some pixel amount.
        /// </summary>
        /// <param name="obj">
        /// The original rectangle. This instance will never be altered.
        /// </param>
        /// <param name="translateX">
        /// The pixels to shift on x-axis.
        /// </param>
        /// <param name="translateY">
        /// The pixels to shift on y-axis.
        /// </param>
        /// <returns>
        /// Returns a new rectangle.
        /// </returns>
        public static Rect Translate(this Rect obj, float translateX = 0.0f, float translateY = 0.0f)
        {
            // Only positive shifts are applied, and each is divided by 512 first, so 256 moves x
            // by 0.5.
            if (translateX > 0.0f)
            {
                translateX /= 512;
                obj.x += translateX;
            }
            if (translateY > 0.0f)
            {
                translateY /= 512;
                obj.y += translateY;
            }
            return obj;
        }
    }
}
