/*
 * Describes potatoes as a CropsBlock with four growth stages. The stage in the metadata indexes
 * the Size and Textures arrays this class supplies, whose heights grow from 0.22 to 0.78 blocks.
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
    /// Potatoes, grown in four stages like carrots.
    /// </summary>
    public class PotatoBlock : CropsBlock
    {
        private readonly Vector3[] _size = { new Vector3(0.9f, 0.22f, 0.9f), new Vector3(0.9f, 0.38f, 0.9f), new Vector3(0.9f, 0.55f, 0.9f), new Vector3(0.9f, 0.78f, 0.9f) };
        private readonly Rect[] _textures = new Rect[4];

        public PotatoBlock(byte id) : base(id)
        {
        }

        protected override Vector3[] Size
        {
            get { return _size; }
        }

        protected override Rect[] Textures
        {
            get { return _textures; }
        }

        public override bool IsValidMetadata(short metadata)
        {
            // Allows stages up to 3, the last index of both four-entry arrays.
            return metadata <= 3;
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            for (int i = 0; i < _textures.Length; i++)
            {
                // Loads potatoes_0 through potatoes_3, one texture per stage.
                _textures[i] = atlasResources.GetBlockTextureRect("potatoes_" + i);
            }
        }
    }
}
