using UnityEngine;

namespace Planet.Tools.Map
{
    /// <summary>
    /// Distance and comparison helpers on engine positions, written as extension methods.
    /// </summary>
    public static class Vector3Extensions
    {
        /// <summary>
        /// Below this squared distance two positions count as the same, as the engine's == has it.
        /// </summary>
        public const float SameSquaredDistance = 9.99999944E-11f;

        public static float SquareDistanceTo(this Vector3 position, Vector3 other)
        {
            float dx = position.x - other.x;
            float dy = position.y - other.y;
            float dz = position.z - other.z;
            return dx * dx + dy * dy + dz * dz;
        }

        public static bool EqualTo(this Vector3 position, Vector3 other)
        {
            return position.SquareDistanceTo(other) < SameSquaredDistance;
        }
    }
}
