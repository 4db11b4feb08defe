/*
 * Defines a growth-stage plant block that is drawn with a grid builder, where metadata selects the
 * stage. GetStateIndex turns metadata into one index that is used for both the size table and the
 * texture table, so size and texture advance together. Subclasses can swap both tables through the
 * virtual Size and Textures properties. Placement is allowed only on the top face of a block whose
 * Id is 60.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class CropsBlock : FlowerBlock
    {
        /// <summary>
        /// Height grows from 0.15 to 0.98 while width and depth stay at 0.9. The eight entries line
        /// up with metadata 0 to 7.
        /// </summary>
        private readonly Vector3[] _size = new Vector3[]
        {
            new Vector3(0.9f, 0.15f, 0.9f),
            new Vector3(0.9f, 0.2f, 0.9f),
            new Vector3(0.9f, 0.4f, 0.9f),
            new Vector3(0.9f, 0.5f, 0.9f),
            new Vector3(0.9f, 0.7f, 0.9f),
            new Vector3(0.9f, 0.88f, 0.9f),
            new Vector3(0.9f, 0.9f, 0.9f),
            new Vector3(0.9f, 0.98f, 0.9f),
        };

        /// <summary>
        /// Shifts the 0.9-wide box by 0.05 on x and z, so it is centered in the cell.
        /// </summary>
        private readonly Vector3 _centerOffset = new Vector3(0.05f, 0f, 0.05f);
        private readonly Rect[] _textures = new Rect[8];

        public CropsBlock(byte id) : base(id)
        {
            IsTransparent = true;
        }

        protected virtual Vector3[] Size
        {
            get { return _size; }
        }

        protected virtual Rect[] Textures
        {
            get { return _textures; }
        }

        public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
        {
            BlockBuilder = blockBuilderFactory.CreateGridBuilder();
        }

        public virtual int GetStateIndex(byte metaData)
        {
            // With eight textures, each metadata value is its own stage.
            if (Textures.Length == 8)
            {
                return metaData;
            }
            // Otherwise values are halved into four stages: 0 and 1 give 0, 2 and 3 give 1, and 4
            // and 5 give 2. A value of 6 is turned into 5 and so also gives 2. A value of 7 or
            // more gives 3.
            if (metaData < 7)
            {
                if (metaData == 6)
                    metaData = 5;
                return metaData >> 1;
            }
            return 3;
        }

        public override bool IsValidMetadata(short metadata)
        {
            return metadata <= 7;
        }

        public override Vector3 GetSize(byte metaData)
        {
            return Size[GetStateIndex(metaData)];
        }

        public override Vector3 GetOffset(byte metaData)
        {
            return _centerOffset;
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            return Textures[GetStateIndex(metaData)];
        }

        public override bool CanBePlaced(IMap map, CardinalDirections side, Vector3i hitPosition)
        {
            // This reads the block that was hit, not the cell the crop would occupy.
            var blockById = map.GetBlock(hitPosition.X, hitPosition.Y, hitPosition.Z);
            return base.CanBePlaced(map, side, hitPosition) && side == CardinalDirections.Top &&
                   blockById != null && blockById.Id == 60;
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            // Always fills this class's own eight-entry array, even when a subclass overrides
            // Textures.
            for (var i = 0; i < _textures.Length; i++)
            {
                _textures[i] = atlasResources.GetBlockTextureRect("crops_" + i);
            }
        }

        public override byte GetVisibleFaces(BlockData blockData, Vector3i worldPos, IMap map, out int vertexCount,
            byte initResult = 0)
        {
            var visibleFaces = base.GetVisibleFaces(blockData, worldPos, map, out vertexCount, initResult);
            // Keeps the base face mask but replaces its vertex count with a fixed 16.
            vertexCount = 16;
            return visibleFaces;
        }
    }
}
