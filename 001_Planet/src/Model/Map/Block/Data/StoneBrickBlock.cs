/*
 * Rock-material brick block with four variants, where metadata indexes matching arrays of name
 * keys, localised names and texture names. IsValidMetadata accepts values below the variant count,
 * and lookups with a larger index fall back to variant 0.
 */
using Planet.Enums;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class StoneBrickBlock : Block
    {
        private static readonly string[] BlockTypes = new[]
        {
            LangResources.Blocks.StoneBrick,
            LangResources.Blocks.MossyStoneBrick,
            LangResources.Blocks.CrackedStoneBrick,
            LangResources.Blocks.ChiseledStoneBrick
        };

        /// <summary>
        /// Static and filled by UpdateLocalization; entries stay null until it runs.
        /// </summary>
        private static readonly string[] BlockNames = new string[BlockTypes.Length];

        private static readonly string[] BlockTexturesName = new[]
        {
            "stone_brick",
            "mossystone_brick",
            "crackedstone_brick",
            "chiseledstone_brick"
        };

        private readonly Rect[] _textures = new Rect[4];

        public StoneBrickBlock(byte id) : base(id, Model.Map.Block.Material.BlockMaterial.Rock)
        {
        }

        public override int SubBlocksCount
        {
            get { return BlockTypes.Length; }
        }

        public override bool IsValidMetadata(short metadata)
        {
            // Accepts 0 to 3 for the four variants.
            return metadata < SubBlocksCount;
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            // Same fallback as GetName: metadata 5 yields the first texture.
            return _textures.Length > metaData ? _textures[metaData] : _textures[0];
        }

        public override string GetName(byte metaData = 0)
        {
            return BlockTypes.Length > metaData ? BlockNames[metaData] : BlockNames[0];
        }

        public override void RegisterTexture(Model.Atlas.IAtlasResources atlasResources)
        {
            // Index i of BlockTexturesName fills _textures[i], so both arrays must keep the same
            // length and order as BlockTypes.
            for (int i = 0; i < BlockTexturesName.Length; i++)
            {
                _textures[i] = atlasResources.GetBlockTextureRect(BlockTexturesName[i]);
            }
        }

        public override void UpdateLocalization()
        {
            for (int i = 0; i < BlockTypes.Length; i++)
            {
                BlockNames[i] = LangResources.Get(BlockTypes[i], "Blocks");
            }
        }
    }
}
