/*
 * Finds which block a ray or a moving sphere hits in the voxel map, and on which face.
 * Intersection tests every cell in the box spanned by the ray's start and end cells against each
 * block's size and collision offset from the block set, and keeps the nearest hit. Raycast and
 * GetBlockSide build on it to return the hit block, the cell across the hit face, or the face
 * itself. IntersectionSphere instead steps a sphere along the ray and stops at the first block it
 * overlaps.
 */
using System.Collections.Generic;
using Planet.Controller;
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Model.Options;
using Planet.Service.Map;
using Planet.Tools.AdditionalExtensions;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Tools {
    public class RayBoxCollisionService : IRayBoxCollisionService {
        private readonly IBlockSet _blockSet;
        private readonly IMap _map;
        private readonly float _interactionDistance;

        public RayBoxCollisionService(IMap map, 
                           IBlockSet blockSet, 
                           ISetupProtocolSettings setupProtocolSettings) {
            _map = map;
            _blockSet = blockSet;
            // The overloads that take no distance use the configured interaction distance scaled
            // by 1.5.
            _interactionDistance = setupProtocolSettings.InteractionDistance * 1.5f;
        }

        public Couple<Vector3i?, Vector3?> Intersection(
            Ray ray,
            float distance,
            bool lockY = false,
            bool checkFluidCollision = false,
            System.Collections.Generic.HashSet<byte> ignoredBlocks = null
        ) {
            var startPosition = ray.origin;
            var endPosition = ray.origin + ray.direction * distance;

            var startX = startPosition.x.FloorToInt();
            var startY = startPosition.y.FloorToInt();
            var startZ = startPosition.z.FloorToInt();
            var endX = endPosition.x.FloorToInt();
            var endY = endPosition.y.FloorToInt();
            var endZ = endPosition.z.FloorToInt();

            // With lockY set, the search covers only the start row, however far the ray climbs or
            // drops.
            if (lockY) {
                endY = startY;
            }

            // Start and end are swapped per axis so the loops below always run upward over the
            // whole span.
            if (startX > endX) {
                var temp = startX;
                startX = endX;
                endX = temp;
            }

            if (startY > endY) {
                var temp = startY;
                startY = endY;
                endY = temp;
            }

            if (startZ > endZ) {
                var temp = startZ;
                startZ = endZ;
                endZ = temp;
            }

            var rayLength = distance;
            Vector3i? foundBlock = null;
            // Every cell of the box is tested, so cost grows with its volume; a diagonal spanning
            // 7 cells per axis reads 343 blocks.
            for (int z = startZ; z <= endZ; z++) {
                for (int y = startY; y <= endY; y++) {
                    for (int x = startX; x <= endX; x++) {
                        var data = _map.GetBlockData(x, y, z);

                        // A block is skipped unless it is destroyable, or is a fluid with metadata
                        // 0 while checkFluidCollision is set; ids in ignoredBlocks are always
                        // skipped.
                        if ((!(checkFluidCollision && data.IsFluid && data.Metadata == 0) 
                            && !data.IsDestroyable)
                            || ignoredBlocks != null && ignoredBlocks.Contains(data.Id)
                        ) {
                            continue;
                        }

                        var blockPosition = new Vector3i(x, y, z);
                        var blockSize = GetBlockSize(data, blockPosition);

                        // The box is centered at the block corner plus half its size plus the
                        // collision offset; ids the block set does not know give size zero.
                        var distance2 = RayBoxIntersection(
                            ray, blockPosition + blockSize * 0.5f
                            + GetBlockCollisionCenterOffset(data, blockPosition), blockSize);
                        // Misses return float.MaxValue, and only hits nearer than the best so far
                        // replace it, so the nearest block wins.
                        if (distance2 >= rayLength) {
                            continue;
                        }

                        rayLength = distance2;
                        foundBlock = blockPosition;
                    }
                }
            }

            // If no hit shortened rayLength, the default Couple is returned; the >= test above
            // also drops a hit exactly at the full distance.
            return !rayLength.Approximately(distance, 1e-6f)
                       ? new Couple<Vector3i?, Vector3?>(foundBlock, ray.origin + ray.direction * rayLength)
                       : new Couple<Vector3i?, Vector3?>();
        }

        public Vector3? IntersectionSphere(
            Ray ray, 
            float distance, 
            float radius, 
            bool checkFluidCollision = false, 
            HashSet<byte> ignoredBlocks = null
        ) {
            var startPosition = ray.origin;
            var endPosition = ray.origin + ray.direction * distance;

            // Samples are spaced by the radius, and the end point itself is never sampled:
            // distance 5 and radius 0.5 give ten samples at fractions 0 to 0.9. A radius larger
            // than the distance gives no samples at all.
            var iterations = (int)(distance / radius);
            // Set one direction step behind the origin so the first sample normally differs from
            // it and builds the cube below.
            var lastBlockPosition = (Vector3i)(startPosition - ray.direction);
            var blockCoords = new List<Vector3i>();
            var maxRadius = (int)radius.Ceil();
            for (var i = 0; i < iterations; i++) {
                var pos = startPosition + (endPosition - startPosition) * i / (float)iterations;

                var position = new Vector3i(pos.x.RoundToInt(), pos.y.RoundToInt(), pos.z.RoundToInt());
                // The candidate cube, 2*ceil(radius)+1 blocks wide, is rebuilt only when the
                // rounded sample enters a new cell; radius 0.5 gives a 3x3x3 cube.
                if (position != lastBlockPosition) {
                    blockCoords.Clear();
                    lastBlockPosition = position;
                    for (var x = -maxRadius; x <= maxRadius; x++)
                    for (var y = -maxRadius; y <= maxRadius; y++)
                    for (var z = -maxRadius; z <= maxRadius; z++) {
                        var bp = position + new Vector3i(x, y, z);
                        blockCoords.Add(bp);
                    }
                }

                for (var j = 0; j < blockCoords.Count; j++) {
                    var bp = blockCoords[j];
                    var data = _map.GetBlockData(bp);
                    if ((!(checkFluidCollision && data.IsFluid && data.Metadata == 0) 
                        && !data.IsDestroyable)
                        || ignoredBlocks != null && ignoredBlocks.Contains(data.Id)
                    ) {
                        continue;
                    }

                    var size = GetBlockSize(data, bp);
                    var distVector = (Vector3)bp + size * 0.5f + GetBlockCollisionCenterOffset(data, bp);
                    var bounds = new Bounds(distVector, size);

                    if (pos.Intersects(radius, bounds)) {
                        // Returns the box's closest point to the sample, moved back along the ray
                        // by the radius.
                        return bounds.ClosestPoint(pos) - ray.direction * radius;
                    }
                }
            }

            // When nothing overlaps, the full end point is returned rather than null.
            return ray.origin + ray.direction * distance;
        }

        public float RayBoxIntersection(Ray ray, Vector3 center, Vector3 size) {
            var bounds = new Bounds(center, size);
            if (ray.direction == Vector3.zero) {
                return 0;
            }

            float distance;
            var intersection = bounds.IntersectRay(ray, out distance);
            return intersection ? distance : float.MaxValue;
        }

        public Vector3i? Raycast(
            bool inside, 
            Ray worldRay, 
            float interactionDistance,
            bool checkFluidCollision = false, 
            System.Collections.Generic.HashSet<byte> ignoredBlocks = null
        ) {
            var raycast = Intersection(worldRay, interactionDistance, false, checkFluidCollision, ignoredBlocks);
            var worldIntersectionPos = raycast.Second;
            var blockPos = raycast.First;

            if (worldIntersectionPos != null && blockPos != null) {
                var mapBlockPos = blockPos.Value;
                // With inside false, the result is the cell adjacent across the hit face rather
                // than the hit block.
                if (!inside) {
                    var side = GetBlockSide(worldIntersectionPos.Value, mapBlockPos);
                    mapBlockPos += (Vector3i)side;
                }

                return mapBlockPos;
            }

            return null;
        }

        /// <summary>
        /// The cell across the face and the hit point stay null when nothing is hit within the
        /// configured distance.
        /// </summary>
        public void Raycast(Ray worldRay, out Vector3i? blockPos, out Vector3i? outBlockPos, out Vector3? intersectionPos) {
            var raycast = Intersection(worldRay, _interactionDistance);
            outBlockPos = null;
            blockPos = raycast.First;
            intersectionPos = raycast.Second;
            if (intersectionPos != null && blockPos != null) {
                var side = GetBlockSide(intersectionPos.Value, blockPos.Value);
                outBlockPos = blockPos + (Vector3i)side;
            }
        }

        public CardinalDirections GetBlockSide(Vector3 intersectionPos, Vector3i targetPos) {
            var block = _map.GetBlockData(targetPos);
            var size = GetBlockSize(block, targetPos);
            var offsetCenter = GetBlockCollisionCenterOffset(block, targetPos);

            // The hit point is measured from the collision box's minimum corner, the same box
            // Intersection uses, and rounded to 4 decimals so small float error still matches a
            // face within 1e-6.
            var dir = intersectionPos - (Vector3)targetPos - offsetCenter;
            dir = RoundVec(dir, 4);

            // Faces are checked in this order and the first match wins, so an edge hit picks the
            // earlier face; block (3,5,7) of size 1 hit at (4,5.5,7.2) gives dir (1,0.5,0.2),
            // which is East.
            if (dir.x.Approximately(size.x, 1e-6f)) {
                return CardinalDirections.East;
            }

            if (dir.x.Approximately(0, 1e-6f)) {
                return CardinalDirections.West;
            }

            if (dir.y.Approximately(size.y, 1e-6f)) {
                return CardinalDirections.Top;
            }

            if (dir.y.Approximately(0, 1e-6f)) {
                return CardinalDirections.Bottom;
            }

            if (dir.z.Approximately(size.z, 1e-6f)) {
                return CardinalDirections.North;
            }

            if (dir.z.Approximately(0, 1e-6f)) {
                return CardinalDirections.South;
            }

            return CardinalDirections.None;
        }

        public CardinalDirections GetBlockSide(Ray worldRay) {
            return GetBlockSide(worldRay, _interactionDistance);
        }

        public CardinalDirections GetBlockSide(Ray worldRay, float interactionDistance) {
            // The intersection runs twice here, once directly and once inside Raycast, and the
            // block position passes through Vector3i.Unity2MapPosition before the face test.
            var intersectionPos = Intersection(worldRay, interactionDistance).Second;
            var blockPos = Raycast(true, worldRay, interactionDistance);

            if (blockPos == null || intersectionPos == null) {
                return CardinalDirections.None;
            }

            blockPos = Vector3i.Unity2MapPosition(blockPos ?? Vector3.zero);

            return GetBlockSide(intersectionPos.Value, blockPos.Value);
        }

        private Vector3 GetBlockCollisionCenterOffset(BlockData blockData, Vector3i position) {
            var block = _blockSet[blockData.Id];
            // Ids missing from the block set give a zero offset here and a zero size in
            // GetBlockSize.
            return block?.GetCollisionOffset(blockData.Metadata, _map, position) ?? Vector3.zero;
        }

        private Vector3 GetBlockSize(BlockData blockData, Vector3i position) {
            var block = _blockSet[blockData.Id];
            return block?.GetSize(blockData.Metadata, _map, position) ?? Vector3.zero;
        }

        private static Vector3 RoundVec(Vector3 vec, int digits) {
            vec.x = (float)System.Math.Round(vec.x, digits);
            vec.y = (float)System.Math.Round(vec.y, digits);
            vec.z = (float)System.Math.Round(vec.z, digits);
            return vec;
        }
    }
}
