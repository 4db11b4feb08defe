/*
 * Sponge block with two named variants, whose texture rectangles and localised names are picked by
 * metadata, falling back to index 0 when the metadata is out of range. RegisterTexture fills the
 * rectangles from TexturesName, and UpdateLocalization fills the shared SpongeNames table.
 */
using Planet.Enums;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class SpongeBlock : Block
    {
        private readonly Rect[] _textures = new Rect[2];
        private static readonly string[] TexturesName = new[]
        {
            "sponge",
            "missing_block"
        };
        public static string[] SpongeTypes = new[] {LangResources.Blocks.Sponge, LangResources.Blocks.WetSponge};
        /// <summary>
        /// Static, so every instance shares one name table; entries stay null until
        /// UpdateLocalization runs.
        /// </summary>
        public static string[] SpongeNames = new string[SpongeTypes.Length];

        public SpongeBlock(byte id) : base(id, Model.Map.Block.Material.BlockMaterial.Sponge)
        {
        }
        
        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            return _textures.Length > metaData ? _textures[metaData] : _textures[0];
        }

        public override int SubBlocksCount
        {
            get { return SpongeTypes.Length; }
        }

        public override bool IsValidMetadata(short metadata)
        {
            // Only metadata 0 passes; SubBlocksCount still reports two variants.
            return metadata == 0;
        }

        public override string GetName(byte metaData = 0)
        {
            // Metadata 5, for example, falls back to the first name.
            return SpongeTypes.Length > metaData ? SpongeNames[metaData] : SpongeNames[0];
        }

        public override void RegisterTexture(Model.Atlas.IAtlasResources atlasResources)
        {
            for (int i = 0; i < SpongeTypes.Length; i++)
                _textures[i] = atlasResources.GetBlockTextureRect(TexturesName[i]);
        }

        public override void UpdateLocalization()
        {
            for (int i = 0; i < SpongeTypes.Length; i++)
                SpongeNames[i] = LangResources.Get(SpongeTypes[i], "Blocks");
        }
    }
}
