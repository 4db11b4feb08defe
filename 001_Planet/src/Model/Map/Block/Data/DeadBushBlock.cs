/*
 * Flower-type block with a fixed 0.8 × 1 × 0.8 size, centred in its cell whatever its metadata.
 */
using Planet.Enums;
using Planet.Model.Inventory;
using Planet.Model.Map.Block.Builder;
using Planet.Tools.Map;
using UnityEngine;
namespace Planet.Model.Map.Block.Data
{
    public class DeadBushBlock : FlowerBlock
    {
        private static readonly Vector3 Size = new Vector3(0.8f, 1, 0.8f);
        private static readonly Vector3 HalfSize = Size / 2.0f;

        public DeadBushBlock(byte id)
            : base(id)
        {
        }

        public override Vector3 GetSize(byte metaData)
        {
            return Size;
        }

        /// <summary>
        /// 0.5 − 0.4 = 0.1 on both x and z centres the 0.8 footprint; metaData is not read.
        /// </summary>
        public override Vector3 GetOffset(byte metaData)
        {
            return new Vector3(0.5f - HalfSize.x, 0, 0.5f - HalfSize.x);
        }
    }
}
