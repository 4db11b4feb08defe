using System.Collections.Generic;
using Planet.Enums;
using Planet.Tools;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Service.Map
{
    /// <summary>
    /// Casts rays against the blocks of the map: which block a ray hits, where, and on which side.
    /// </summary>
    public interface IRayBoxCollisionService
    {
        /// <summary>
        /// The first block the ray meets within the distance and the point where it meets it; both
        /// are null when it meets none.
        /// </summary>
        Couple<Vector3i?, Vector3?> Intersection(Ray ray, float distance, bool lockY = false,
            bool checkFluidCollision = false, HashSet<byte> ignoredBlocks = null);

        Vector3? IntersectionSphere(Ray ray, float distance, float radius, bool checkFluidCollision = false,
            HashSet<byte> ignoredBlocks = null);

        /// <summary>
        /// The distance along the ray to the box, or float.MaxValue when it misses.
        /// </summary>
        float RayBoxIntersection(Ray ray, Vector3 center, Vector3 size);

        /// <summary>
        /// With inside set, the block hit; otherwise the empty cell in front of it, where a block
        /// would be put.
        /// </summary>
        Vector3i? Raycast(bool inside, Ray worldRay, float interactionDistance, bool checkFluidCollision = false,
            HashSet<byte> ignoredBlocks = null);

        void Raycast(Ray worldRay, out Vector3i? blockPos, out Vector3i? outBlockPos, out Vector3? intersectionPos);

        CardinalDirections GetBlockSide(Vector3 intersectionPos, Vector3i targetPos);

        CardinalDirections GetBlockSide(Ray worldRay);

        CardinalDirections GetBlockSide(Ray worldRay, float interactionDistance);
    }
}
