/*
 * A melee weapon with base damage 4. It can harvest only cobwebs and mines them fastest.
 * Plant-like materials get a small speed bonus and everything else gets the neutral factor. The
 * remaining members adjust how the sword is drawn in hand, on enemies and in the armor window.
 */
using Planet.Model.Map.Block;
using Planet.Model.Map.Block.Data;
using Planet.Model.Map.Block.Material;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
    public class ItemSword : ItemWeapon
    {
        /// <summary>
        /// ItemTool adds the material's entity damage to the 4 here, so a material with
        /// DamageVsEntity 2 gives Damage 6.
        /// </summary>
        public ItemSword(short id, ToolMaterial toolMaterial) : base(id, 4, toolMaterial)
        {
        }

        public override bool CanHarvestBlock(Block.Block block)
        {
            return block.Id == BlockEnum.Cobweb;
        }

        public override float GetStrengthVsBlock(Block.Block block)
        {
            // Cobweb is checked first, so it gets 15 whatever its material is.
            if (block.Id == BlockEnum.Cobweb) return 15.0F;

            var material = block.Material;

            // Plants, vines, coral and leaves give 1.5; every other material gives 1.0.
            return material != BlockMaterial.Plants && material != BlockMaterial.Vine
                   && material != BlockMaterial.Coral && material != BlockMaterial.Leaves ? 1.0F : 1.5F;
        }
        
        public override Vector3 HandViewItemCorrectionPosition
        {
            get { return new Vector3(0f, 0.75f, 0f); }
        }

        public override Vector3 HandViewItemCorrectionScale
        {
            get { return Vector3.one * 2; }
        }
        
        public override Vector3 EnemyItemOffset
        {
            get { return new Vector3(0.015f, -0.55f, 0.4f); }
        }

        public override Vector3 EnemyItemScale
        {
            get { return Vector3.one; }
        }
        
        public override Vector3 ArmorWindowItemOffset
        {
            get { return new Vector3(0, -0.51f, 0.39f); }
        }
    }
}
