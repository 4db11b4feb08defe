/*
 * Base class for blocks with sixteen variants chosen by metadata, each with its own texture rect
 * and localized name. RegisterTexture fills the rects from the atlas, using TexturePrefix followed
 * by the variant index as the key. UpdateLocalization looks up each BlockKeys entry in the Blocks
 * section of LangResources to fill BlockNames.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public abstract class ColoredBlock : Block
    {
        private readonly Rect[] _textures = new Rect[16];
        protected string[] BlockKeys = new string[16];
        protected string[] BlockNames = new string[16];

        protected ColoredBlock(byte id, BlockMaterial material) : base(id, material) { }

        protected abstract string TexturePrefix { get; }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            // Metadata beyond the sixteen slots falls back to variant 0 instead of indexing out of
            // range.
            if (_textures.Length <= metaData)
            {
                return _textures[0];
            }
            return _textures[metaData];
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            for (var i = 0; i < SubBlocksCount; i++)
            {
                // The atlas key is the prefix followed by the index: index 3, for example, gives
                // TexturePrefix + "3".
                _textures[i] = atlasResources.GetBlockTextureRect(TexturePrefix + i);
            }
        }

        public override bool IsValidMetadata(short metadata)
        {
            return metadata < BlockKeys.Length;
        }

        /// <summary>
        /// Tied to the length of the texture array, so RegisterTexture loops over all sixteen
        /// slots.
        /// </summary>
        public override int SubBlocksCount
        {
            get { return _textures.Length; }
        }

        public override string GetName(byte metaData = 0)
        {
            // Uses the same fallback to variant 0 as GetFace.
            return BlockNames.Length > metaData ? BlockNames[metaData] : BlockNames[0];
        }

        public override void UpdateLocalization()
        {
            for (var i = 0; i < BlockNames.Length; i++)
            {
                BlockNames[i] = LangResources.Get(BlockKeys[i], "Blocks");
            }
        }
    }
}
