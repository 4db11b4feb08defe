/*
 * Growing stem, derived from FlowerBlock, whose size and side texture follow a growth stage 0–7
 * held in its metadata, and which is tied to a fruit block id given at construction. GetState
 * reports which horizontal neighbour holds that fruit, but only for a fully grown stem. Placement
 * is limited to the top face of a block with id 60.
 */
using Planet.Enums;
using Planet.Model.Map.Block.Builder;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class StemBlock : FlowerBlock
    {
        private readonly byte _fruitId;
        private Rect _sideTexture;

        /// <summary>
        /// Box size for each stage: constant 0.3 width and depth, with height rising from 0.15 at
        /// stage 0 to 0.98 at stage 7.
        /// </summary>
        private readonly Vector3[] _size = 
        {
            new Vector3(0.3f, 0.15f, 0.3f),
            new Vector3(0.3f, 0.2f, 0.3f),
            new Vector3(0.3f, 0.4f, 0.3f),
            new Vector3(0.3f, 0.5f, 0.3f),
            new Vector3(0.3f, 0.7f, 0.3f),
            new Vector3(0.3f, 0.88f, 0.3f),
            new Vector3(0.3f, 0.9f, 0.3f),
            new Vector3(0.3f, 0.98f, 0.3f)
        };
        private readonly Rect[] _textures = new Rect[8];

        public StemBlock(byte id, byte fruitId) : base(id)
        {
            _fruitId = fruitId;
            IsTransparent = true;
        }
        
        public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
        {
            BlockBuilder = blockBuilderFactory.CreateStemBuilder();
        }
        
        private Vector3[] Size
        {
            get { return _size; }
        }

        public override Vector3 GetSize(byte metaData)
        {
            // IsValidMetadata keeps metadata within the last index here.
            return Size[metaData];
        }

        public override bool IsValidMetadata(short metadata)
        {
            // Accepts stages up to 7, the last index of both _size and _textures.
            return metadata <= 7;
        }

        public int GetState(IMap map, int x, int y, int z)
        {
            var blockData = map.GetBlockData(x, y, z);
            byte metaData = blockData.Metadata;
            // Below stage 7 the stem reports −1, not connected.
            if (metaData < 7)
            {
                return -1;
            }

            // Neighbours are probed in the order +x (0), −x (2), +z (1), −z (3); the first one
            // holding the fruit wins, and −1 means none does.
            var temp = map.GetBlockData(x + 1, y, z);
            if (temp.Id == _fruitId)
            {
                return 0;
            }

            temp = map.GetBlockData(x - 1, y, z);
            if (temp.Id == _fruitId)
            {
                return 2;
            }

            temp = map.GetBlockData(x, y, z + 1);
            if (temp.Id == _fruitId)
            {
                return 1;
            }

            temp = map.GetBlockData(x, y, z - 1);
            return temp.Id == _fruitId ? 3 : -1;
        }

        public override bool CanBePlaced(IMap map, CardinalDirections side, Tools.Map.Vector3i hitPosition)
        {
            // hitPosition is the clicked block itself, so besides the base checks the stem must go
            // on that block's top face, and that block must exist and have id 60.
            var under = map.GetBlock(hitPosition.X, hitPosition.Y, hitPosition.Z);
            return base.CanBePlaced(map, side, hitPosition) && side == CardinalDirections.Top && under != null &&
                   under.Id == 60; // farmland
        }

        public override void RegisterTexture(Model.Atlas.IAtlasResources atlasResources)
        {
            for (int i = 0; i < _textures.Length; i++)
            {
                // Stage textures are named stem_0 through stem_7, one per _textures slot.
                _textures[i] = atlasResources.GetBlockTextureRect("stem_" + i);
            }
            _sideTexture = atlasResources.GetBlockTextureRect("stem_side");
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            // The top face uses the stem_side texture; every other face uses the texture for the
            // current stage.
            if (face == CubeFace.Top)
            {
               return  _sideTexture;
            }

            return _textures[metaData];
        }
    }
}
