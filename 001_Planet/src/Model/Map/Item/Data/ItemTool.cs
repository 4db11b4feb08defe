/*
 * An abstract base for tools. Its constructor takes durability from the tool material, limits the
 * stack to one, and sets damage to the base damage plus the material's bonus against entities.
 */
using Planet.Model.Map.Block;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
    public abstract class ItemTool : Item
    {
        protected ItemTool(short id, int baseDamage, ToolMaterial toolMaterial) : base(id)
        {
            ToolMaterial = toolMaterial;
            MaxDurability = toolMaterial.MaxDurability;
            // It overrides the default of 64 because each tool carries its own durability.
            MaxStackSize = 1;
            Damage = baseDamage + toolMaterial.DamageVsEntity;
        }

        public virtual int Damage { get; private set; }

        public ToolMaterial ToolMaterial { get; private set; }

        /// <summary>
        /// A neutral mining factor of 1; subclasses such as ItemSword return higher values for
        /// particular blocks.
        /// </summary>
        public override float GetStrengthVsBlock(Block.Block block)
        {
            return 1f;
        }

        public override Vector3 DefaultBuildToolOffset
        {
            get { return new Vector3(0f, 0.5f, 0f); }
        }
    }
}
