/*
 * Abstract base for blocks that are neither cubes nor solid and are built by the cross builder. It
 * fixes the facing to North and supplies the preview, drop and enemy-held item transforms. It also
 * limits placement into water or lava. GetVisibleFaces keeps the base face mask but fixes the
 * vertex count at eight.
 */
using Planet.Enums;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public abstract class CrossBlock : Block
    {
        /// <summary>
        /// A small inset added to both preview face coordinates when choosing the crash particle
        /// texture.
        /// </summary>
        private const float _previewFaceOffset = 0.025f;

        protected CrossBlock(byte id, BlockMaterial material) : base(id, material)
        {
            IsCube = false;
            IsSolid = false;
        }

        public override Vector3 BaseBuildToolOffset
        {
            get { return Vector3.zero; }
        }

        public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
        {
            BlockBuilder = blockBuilderFactory.CreateCrossBuilder();
        }

        public override CardinalDirections GetDirection(int direction)
        {
            // Every direction maps to North, so these blocks have no facing.
            return CardinalDirections.North;
        }

        public override Vector3 DroppableItemScale
        {
            get { return new Vector3(0.4f, 0.4f, 0.4f); }
        }

        public override Vector2 GetCrashParticleFace(byte metaData = 0)
        {
            return new Vector2(GetPreviewFace(CubeFace.Left, metaData).x + _previewFaceOffset,
                GetPreviewFace(CubeFace.Left, metaData).y + _previewFaceOffset);
        }

        public override bool CanBePlaced(IMap map, CardinalDirections side, Vector3i hitPosition)
        {
            // The cell that would receive the block is the neighbour of the hit block on the
            // clicked side.
            var vector3I = hitPosition + side;
            var blockMaterial = map.GetBlockMaterial(vector3I.X,
                    vector3I.Y,
                    vector3I.Z);
            var blockData = map.GetBlockData(vector3I);

            // Water or lava cells are accepted only when their metadata is 0, while other
            // materials pass this check. The base placement rules must also hold.
            return (blockMaterial != BlockMaterial.Water && blockMaterial != BlockMaterial.Lava || blockData.Metadata == 0) && base.CanBePlaced(map, side, hitPosition);
        }

        public override byte GetVisibleFaces(BlockData blockData, Vector3i worldPos, IMap map, out int vertexCount,
            byte initResult = 0)
        {
            var visibleFaces = base.GetVisibleFaces(blockData, worldPos, map, out vertexCount, initResult);
            // The base class computes the mask, and the count it returns is replaced by a fixed 8.
            vertexCount = 8;
            return visibleFaces;
        }

        public override Vector3 EnemyItemOffset
        {
            get { return new Vector3(0f, -0.4f, -0.2f); }
        }

        public override Vector3 EnemyItemCorrectionRotate
        {
            get { return new Vector3(45f, -45f, 0f); }
        }

        public override Vector3 EnemyItemScale
        {
            get { return Vector3.one*0.5f; }
        }
    }
}
