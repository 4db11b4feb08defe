/*
 * Defines the planks block with four wood variants chosen by metadata. RegisterTexture and
 * UpdateLocalization fill per-variant textures and localized names, which GetFace and GetName
 * index, with any metadata of 4 or more falling back to variant 0.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class WoodenPlanksBlock : Block
    {
        /// <summary>
        /// There is one slot per PlanksTypes entry, so only the first four texture names are ever
        /// loaded.
        /// </summary>
        private readonly Rect[] _textures = new Rect[4];

        private static readonly string[] TexturesName =
        {
            "wood",
            "wood_spruce",
            "wood_birch",
            "wood_jungle",
            "missing_block", "missing_block",
        };

        public static string[] PlanksTypes = {
            LangResources.Blocks.WoodOakPlanks, LangResources.Blocks.WoodSprucePlanks,
            LangResources.Blocks.WoodBirchPlanks, LangResources.Blocks.WoodJunglePlanks,
        };

        /// <summary>
        /// This array is static, so every instance shares the same localized names and any instance
        /// running UpdateLocalization refreshes them.
        /// </summary>
        public static string[] PlanksNames = new string[PlanksTypes.Length];

        public WoodenPlanksBlock(byte id) : base(id, BlockMaterial.Wood)
        {
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            // Metadata 2 selects slot 2, while metadata 7 falls back to slot 0.
            return _textures.Length > metaData ? _textures[metaData] : _textures[0];
        }

        public override int SubBlocksCount => PlanksTypes.Length;

        public override bool IsValidMetadata(short metadata)
        {
            return metadata <= 3;
        }

        public override string GetName(byte metaData = 0)
        {
            return PlanksTypes.Length > metaData ? PlanksNames[metaData] : PlanksNames[0];
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            for (var i = 0; i < PlanksTypes.Length; i++)
            {
                _textures[i] = atlasResources.GetBlockTextureRect(TexturesName[i]);
            }
        }

        public override void UpdateLocalization()
        {
            for (var i = 0; i < PlanksTypes.Length; i++)
            {
                PlanksNames[i] = LangResources.Get(PlanksTypes[i], "Blocks");
            }
        }
    }
}
