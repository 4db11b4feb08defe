/*
 * Describes tilled ground that is 15/16 of a block tall and is drawn as a non-cube by an
 * asymmetric builder. Its top shows a dry or wet texture chosen by the metadata, and every other
 * face shows dirt.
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
    /// Tilled ground, one sixteenth lower than a full block; metadata above 0 is wet.
    /// </summary>
    public class FarmlandBlock : Block
    {
        private static readonly Vector3 Size = new Vector3(1f, 15f / 16f, 1f);
        private Rect _dry;
        private Rect _wet;
        private Rect _side;

        public FarmlandBlock(byte id) : base(id, BlockMaterial.Ground)
        {
            // The block is neither a full cube nor opaque for drawing, yet LightOpacity 15 still
            // stops light from passing through it.
            IsCube = false;
            IsTransparent = true;
            IsTransparentTexture = true;
            LightOpacity = 15;
        }

        public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
        {
            BlockBuilder = blockBuilderFactory.CreateAsymmetricBuilder();
            // Vertices come from the builder made here, so they are set only once InitBuilder has
            // run.
            Vertices = BlockBuilder.Vertices;
        }

        public override Vector3 GetSize(byte metaData)
        {
            return Size;
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            if (face == CubeFace.Top)
            {
                // Any positive metadata counts as wet, so both 1 and 7 show farmland_wet.
                return metaData > 0 ? _wet : _dry;
            }

            return _side;
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            _dry = atlasResources.GetBlockTextureRect("farmland_dry");
            _wet = atlasResources.GetBlockTextureRect("farmland_wet");
            _side = atlasResources.GetBlockTextureRect("dirt");
        }
    }
}
