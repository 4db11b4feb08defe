/*
 * Describes a small mushroom: a FlowerBlock with plant material, drawn in a 0.4-block cube centred
 * in its cell.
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
    /// A small mushroom, a plant drawn as a cross.
    /// </summary>
    public class MushroomBlock : FlowerBlock
    {
        private static readonly Vector3 Size = new Vector3(0.4f, 0.4f, 0.4f);

        public MushroomBlock(byte id) : base(id)
        {
        }

        public override Vector3 GetSize(byte metaData)
        {
            return Size;
        }

        public override Vector3 GetOffset(byte metaData)
        {
            // 0.3 on each side plus the size of 0.4 makes 1, which centres the mushroom on X and Z
            // while it rests on the floor.
            return new Vector3(0.3f, 0, 0.3f);
        }
    }
}
