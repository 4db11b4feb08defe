using System.Collections.Generic;
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
    /// <summary>
    /// Axe with a base damage of 3 plus the material's bonus; it mines wooden blocks at the
    /// material's full efficiency.
    /// </summary>
    public class ItemAxe : ItemWeapon
    {
        /// <summary>
        /// Block ids that get the material's full mining speed even when their material is not
        /// wood: planks, bookshelf, logs, chest, pumpkins, melon, ladder, workbench.
        /// </summary>
        private static readonly HashSet<byte> BlocksEffectiveAgainst = new HashSet<byte>
        {
            {5},
            {47},
            {17},
            {162},
            {54},
            {86},
            {91},
            {103},
            {65},
            {58}
        };

        public ItemAxe(short id, ToolMaterial toolMaterial) : base(id, 3, toolMaterial)
        {
        }

        public override float GetStrengthVsBlock(Block.Block block)
        {
            // A null block skips the checks and gets the base rate.
            if (block != null)
            {
                if (block.Material == BlockMaterial.Wood ||
                    block.Material == BlockMaterial.Plants ||
                    block.Material == BlockMaterial.Vine ||
                    BlocksEffectiveAgainst.Contains(block.Id))
                {
                    return ToolMaterial.EfficiencyOnProperMaterial;
                }
            }

            return base.GetStrengthVsBlock(block);
        }

        public override Vector3 HandViewItemCorrectionPosition
        {
            get { return new Vector3(0f, 0.5f, 0f); }
        }

        public override Vector3 HandViewItemCorrectionRotate
        {
            get { return new Vector3(-20f, -45f, -180f); }
        }

        public override Vector3 HandViewItemCorrectionScale
        {
            get { return Vector3.one * 2f; }
        }

        public override Vector3 EnemyItemOffset
        {
            get { return new Vector3(0f, -0.64f, 0.25f); }
        }

        public override Vector3 EnemyItemCorrectionRotate
        {
            get { return new Vector3(90f, -180f, 0f); }
        }

        public override Vector3 ArmorWindowItemOffset
        {
            get { return new Vector3(0f, -0.65f, 0.4f); }
        }

        public override Vector3 ArmorWindowItemCorrectionRotate
        {
            get { return new Vector3(90f, -180f, 0f); }
        }
    }
}
