/*
 * Rock-material stone block with seven named variants, whose textures and localised names are
 * picked by metadata, falling back to index 0 when the metadata is out of range. Only index 0 has
 * its own texture name; indices 1 to 6 all share one name. RegisterTexture fills the rectangles,
 * and UpdateLocalization fills the shared StoneNames table.
 */
using Planet.Enums;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class StoneBlock : Block
    {
        private readonly Rect[] _textures = new Rect[7];
        private static readonly string[] TexturesName = new[]
        {
            "stone",
            "missing_block",
            "missing_block",
            "missing_block",
            "missing_block",
            "missing_block",
            "missing_block"
        };
        public static string[] StoneTypes = new []
        {
            LangResources.Blocks.StoneBlock, 
            LangResources.Blocks.Granite, 
            LangResources.Blocks.PolishedGranite, 
            LangResources.Blocks.Diorite, 
            LangResources.Blocks.PolishedDiorite, 
            LangResources.Blocks.Andesite, 
            LangResources.Blocks.PolishedAndesite
        };
        /// <summary>
        /// Static and shared by every instance; entries stay null until UpdateLocalization runs.
        /// </summary>
        public static string[] StoneNames = new string[StoneTypes.Length];

        public StoneBlock(byte id) : base(id, Model.Map.Block.Material.BlockMaterial.Rock)
        {
        }
        
        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            return _textures.Length > metaData ? _textures[metaData] : _textures[0];
        }

        public override int SubBlocksCount
        {
            get { return StoneTypes.Length; }
        }

        public override bool IsValidMetadata(short metadata)
        {
            // Only metadata 0 passes; SubBlocksCount still reports seven variants.
            return metadata == 0;
        }

        public override string GetName(byte metaData = 0)
        {
            // Out-of-range metadata, for example 9, falls back to the first name.
            return StoneTypes.Length > metaData ? StoneNames[metaData] : StoneNames[0];
        }

        public override void RegisterTexture(Model.Atlas.IAtlasResources atlasResources)
        {
            // Fills one rectangle per variant, so TexturesName and _textures must stay at least as
            // long as StoneTypes.
            for (int i = 0; i < StoneTypes.Length; i++)
                _textures[i] = atlasResources.GetBlockTextureRect(TexturesName[i]);
        }
        
        public override void UpdateLocalization()
        {
            for (int i = 0; i < StoneTypes.Length; i++)
                StoneNames[i] = LangResources.Get(StoneTypes[i], "Blocks");
        }
    }
}
