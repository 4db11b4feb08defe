using UnityEngine;

namespace Planet.Tools
{
    /// <summary>
    /// Geometry helpers on engine vectors, written as extension methods.
    /// </summary>
    public static class VectorExtensions
    {
        /// <summary>
        /// True when the sphere around <paramref name="center"/> touches or overlaps the box.
        /// </summary>
        public static bool Intersects(this Vector3 center, float radius, Bounds bounds)
        {
            Vector3 closest = bounds.ClosestPoint(center);
            return (closest - center).sqrMagnitude <= radius * radius;
        }
    }
}
