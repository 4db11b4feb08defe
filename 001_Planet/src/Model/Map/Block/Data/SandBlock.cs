/*
 * Describes sand with two kinds chosen by metadata: 0 is plain sand and 1 is red sand. Both
 * textures are read in RegisterTexture and used on every face.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    /// <summary>
    /// Sand; metadata 1 is red sand.
    /// </summary>
    public class SandBlock : Block
    {
        public SandBlock(byte id) : base(id, BlockMaterial.Sand)
        {
        }

        private Rect _sand;
        private Rect _redSand;

        public override int SubBlocksCount
        {
            get { return 2; }
        }

        public override bool IsValidMetadata(short metadata)
        {
            return metadata == 0 || metadata == 1;
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            // Only exactly 1 selects red sand; any other value, valid or not, draws plain sand.
            return metaData == 1 ? _redSand : _sand;
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            _sand = atlasResources.GetBlockTextureRect("sand");
            _redSand = atlasResources.GetBlockTextureRect("red_sand");
        }
    }
}
