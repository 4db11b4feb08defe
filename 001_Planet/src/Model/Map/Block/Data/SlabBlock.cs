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
    /// A half block. Bit 3 of the metadata puts a single slab in the upper half of its cell; a
    /// double slab fills the cell. Two single slabs of one kind make a double one (see ItemSlab).
    /// </summary>
    public abstract class SlabBlock : Block
    {
        public const byte UpperHalf = 8;

        private static readonly Vector3 HalfSize = new Vector3(1f, 0.5f, 1f);

        protected SlabBlock(byte id, bool isDoubleSlab, BlockMaterial material) : base(id, material)
        {
            IsDoubleSlab = isDoubleSlab;
            if (!isDoubleSlab)
            {
                IsCube = false;
                IsTransparent = true;
                IsTransparentTexture = true;
                LightOpacity = 15;
            }
        }

        public bool IsDoubleSlab { get; private set; }

        /// <summary>
        /// The localized names, indexed by metadata.
        /// </summary>
        protected abstract string[] BlockStepNames { get; }

        public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
        {
            if (IsDoubleSlab)
            {
                base.InitBuilder(blockBuilderFactory);
                return;
            }

            BlockBuilder = blockBuilderFactory.CreateAsymmetricBuilder();
            Vertices = BlockBuilder.Vertices;
        }

        public override Vector3 GetSize(byte metaData)
        {
            return IsDoubleSlab ? Vector3.one : HalfSize;
        }

        public override Vector3 GetOffset(byte metaData)
        {
            return !IsDoubleSlab && (metaData & UpperHalf) != 0 ? new Vector3(0, 0.5f, 0) : Vector3.zero;
        }

        public override string GetName(byte metaData = 0)
        {
            string[] names = BlockStepNames;
            return names.Length > metaData ? names[metaData] : names[0];
        }
    }
}
