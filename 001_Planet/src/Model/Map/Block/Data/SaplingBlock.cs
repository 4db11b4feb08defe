/*
 * Gives a sapling its texture and localized name by looking up two per-instance tables with the
 * low two bits of its metadata. RegisterTexture fills the texture table from the atlas, and
 * UpdateLocalization fills the name table. Until those have run, GetFace returns an empty Rect and
 * GetName returns null.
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
    /// A sapling; the low two bits of the metadata choose the tree: oak, spruce, birch or jungle.
    /// </summary>
    public class SaplingBlock : FlowerBlock
    {
        /// <summary>
        /// This table and SaplingTypes share one index order and must hold four entries each,
        /// because masking with 3 can only reach indices 0 to 3.
        /// </summary>
        private static readonly string[] TextureNames = { "sapling_oak", "sapling_spruce", "sapling_birch", "sapling_jungle" };

        private static readonly string[] SaplingTypes =
        {
            "OakSapling", "SpruceSapling", "BirchSapling", "JungleSapling"
        };

        private readonly Rect[] _textures = new Rect[TextureNames.Length];
        private readonly string[] _names = new string[SaplingTypes.Length];

        public SaplingBlock(byte id) : base(id)
        {
        }

        public override int SubBlocksCount
        {
            get { return TextureNames.Length; }
        }

        public override bool IsValidMetadata(short metadata)
        {
            return metadata >= 0 && metadata < TextureNames.Length;
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            // Face and direction are ignored. Metadata 6 (binary 110) masks to index 2, the birch
            // texture.
            return _textures[metaData & 3];
        }

        public override string GetName(byte metaData = 0)
        {
            return _names[metaData & 3];
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            for (int i = 0; i < TextureNames.Length; i++)
            {
                _textures[i] = atlasResources.GetBlockTextureRect(TextureNames[i]);
            }
        }

        public override void UpdateLocalization()
        {
            for (int i = 0; i < SaplingTypes.Length; i++)
            {
                // Each name is looked up by its key in the "Blocks" section, so the entries of
                // _names follow the order of SaplingTypes.
                _names[i] = LangResources.Get(SaplingTypes[i], "Blocks");
            }
        }
    }
}
