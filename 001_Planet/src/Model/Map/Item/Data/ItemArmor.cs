using Planet.Enums;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
    /// <summary>
    /// A wearable armor piece: one per stack, worn in the slot its ArmorType names, with durability
    /// and protection taken from its material.
    /// </summary>
    public class ItemArmor : Item
    {
        public ItemArmor(short id, ArmorType type, ArmorMaterial material) : base(id)
        {
            Type = type;
            Material = material;
            MaxStackSize = 1;
            MaxDurability = material.GetDurability(type);
            DamageReduceAmount = material.GetDamageReductionAmount(type);
        }

        /// <summary>
        /// The armor slot this piece goes in.
        /// </summary>
        public ArmorType Type { get; private set; }

        public ArmorMaterial Material { get; private set; }

        /// <summary>
        /// Armor points this piece adds while worn.
        /// </summary>
        public int DamageReduceAmount { get; private set; }

        public override Vector3 HandViewItemCorrectionScale
        {
            get { return Vector3.one * 1.5f; }
        }

        public override Vector3 EnemyItemOffset
        {
            get { return new Vector3(0f, -0.5f, 0.4f); }
        }

        public override Vector3 EnemyItemScale
        {
            get { return new Vector3(0.5f, 0.5f, 0.5f); }
        }
    }
}
