/*
 * Defines the wooden slab family. A 14-entry name table covers six lower variants, two placeholder
 * slots and six upper variants, and a parallel texture-name table supplies the atlas keys.
 * RegisterTexture fills full and scaled side rectangles for every slot, UpdateLocalization fills
 * the localized names, and GetFace picks a rectangle by metadata.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using Planet.Tools;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class WoodSlabBlock : SlabBlock
    {
        /// <summary>
        /// The static table is initialized before any instance exists, so all three arrays hold 14
        /// entries.
        /// </summary>
        private readonly string[] _blockStepNames = new string[BlockStepTypes.Length];
        private readonly Rect[] _textures = new Rect[BlockStepTypes.Length];
        private readonly Rect[] _sideTextures = new Rect[BlockStepTypes.Length];

        public static string[] BlockStepTypes = {
            LangResources.Blocks.OakWoodSlab,
            LangResources.Blocks.SpruceWoodSlab,
            LangResources.Blocks.BirchWoodSlab,
            LangResources.Blocks.JungleWoodSlab,
            LangResources.Blocks.AcaciaWoodSlab,
            LangResources.Blocks.DarkOakWoodSlab,
            // These are not used in such type
            "not used",
            "not used",

            LangResources.Blocks.UpperOakWoodSlab,
            LangResources.Blocks.UpperSpruceWoodSlab,
            LangResources.Blocks.UpperBirchWoodSlab,
            LangResources.Blocks.UpperJungleWoodSlab,
            LangResources.Blocks.UpperAcaciaWoodSlab,
            LangResources.Blocks.UpperDarkOakWoodSlab,
            };

        private static readonly string[] BlockStepTextures = {
            "wood",
            "wood_spruce",
            "wood_birch",
            "wood_jungle",
            "missing_block", "missing_block", "missing_block", "missing_block",
            "missing_block", "missing_block", "missing_block", "missing_block",
            "missing_block", "missing_block" };

        public WoodSlabBlock(byte id) : base(id, false, BlockMaterial.Wood)
        {
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            // Bit 8 is masked off so an upper variant shares its lower variant's texture, then the
            // index is clamped to 0..3. For example, metadata 9 gives 1 and metadata 5 gives 3.
            var index = MathU.Clamp(metaData & 7, 0, 3);
            // Single slabs show the rectangle scaled by (1, 0.5) on side faces; double slabs and
            // top or bottom faces use the full rectangle.
            return face != CubeFace.Top && face != CubeFace.Bottom && !IsDoubleSlab
                ? _sideTextures[index]
                : _textures[index];
        }

        protected override string[] BlockStepNames => _blockStepNames;

        public override int SubBlocksCount => BlockStepTypes.Length;

        public override bool IsValidMetadata(short metadata)
        {
            // Accepts only metadata up to 3, in line with the clamp in GetFace.
            return metadata <= 3;
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            for (var i = 0; i < BlockStepTypes.Length; i++)
            {
                _textures[i] = atlasResources.GetBlockTextureRect(BlockStepTextures[i]);
                _sideTextures[i] = atlasResources.GetBlockTextureRect(BlockStepTextures[i]);
                // The side rectangle is loaded from the same texture as the full one and then
                // scaled.
                _sideTextures[i] = EnhancedMath.Scale(_sideTextures[i], 1, 0.5f);
            }
        }

        public override void UpdateLocalization()
        {
            for (var i = 0; i < BlockStepTypes.Length; i++)
            {
                // Writes through BlockStepNames, which returns the private names array.
                BlockStepNames[i] = LangResources.Get(BlockStepTypes[i], "Blocks");
            }
        }
    }
}
