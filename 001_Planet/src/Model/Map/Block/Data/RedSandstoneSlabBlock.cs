/*
 * Describes a red sandstone slab with a single kind, using the same top texture on every face. The
 * public constructor makes a half slab, and the protected one lets a subclass pass true for a
 * double slab. That flag changes only how RegisterTexture builds the side rect. UpdateLocalization
 * fills the one localized name from the RedSandstoneSlab key.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    /// <summary>
    /// A red sandstone slab.
    /// </summary>
    public class RedSandstoneSlabBlock : SlabBlock
    {
        public static string[] BlockStepTypes =
        {
            "RedSandstoneSlab"
        };

        private static readonly string[] TextureNames = { "red_sandstone_top" };

        private readonly string[] _blockStepNames = new string[BlockStepTypes.Length];
        private readonly Rect[] _textures = new Rect[TextureNames.Length];
        private readonly Rect[] _sideTextures = new Rect[TextureNames.Length];

        public RedSandstoneSlabBlock(byte id) : this(id, false)
        {
        }

        protected RedSandstoneSlabBlock(byte id, bool isDoubleSlab) : base(id, isDoubleSlab, BlockMaterial.Rock)
        {
        }

        protected override string[] BlockStepNames
        {
            get { return _blockStepNames; }
        }

        public override int SubBlocksCount
        {
            get { return TextureNames.Length; }
        }

        public override bool IsValidMetadata(short metadata)
        {
            // Only metadata 0 is valid, since there is one texture.
            return metadata >= 0 && metadata < TextureNames.Length;
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            // With one texture, index 0 is the only possible result: metadata 8 gives 8 & 7 = 0,
            // and 3 falls back to 0.
            int index = (metaData & 7) < TextureNames.Length ? metaData & 7 : 0;
            return face != CubeFace.Top && face != CubeFace.Bottom ? _sideTextures[index] : _textures[index];
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            for (int i = 0; i < TextureNames.Length; i++)
            {
                _textures[i] = atlasResources.GetBlockTextureRect(TextureNames[i]);
                // A half slab passes factors 1 and 0.5 to EnhancedMath.Scale for its side rect,
                // while a double slab keeps the full rect.
                _sideTextures[i] = IsDoubleSlab ? _textures[i] : Tools.EnhancedMath.Scale(_textures[i], 1, 0.5f);
            }
        }

        public override void UpdateLocalization()
        {
            for (int i = 0; i < BlockStepTypes.Length; i++)
            {
                _blockStepNames[i] = LangResources.Get(BlockStepTypes[i], "Blocks");
            }
        }
    }
}
