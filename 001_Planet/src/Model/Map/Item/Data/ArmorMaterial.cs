using Planet.Enums;

namespace Planet.Model.Map.Item.Data
{
    /// <summary>
    /// Armor material: how much each piece protects and how long it lasts. Pieces are indexed by
    /// ArmorType (helmet, chest plate, leggings, boots).
    /// </summary>
    public class ArmorMaterial
    {
        /// <summary>
        /// The four materials the armor preview atlas holds, in its 2x2 order.
        /// </summary>
        public enum ArmorMaterialType
        {
            Leather,
            Iron,
            Gold,
            Diamond
        }

        /// <summary>
        /// Base durability of each piece; the material's factor multiplies it.
        /// </summary>
        private static readonly short[] MaxDamageArray = { 11, 16, 15, 13 };

        public static readonly ArmorMaterial Leather = new ArmorMaterial(ArmorMaterialType.Leather, 5, new[] { 1, 3, 2, 1 }, "Leather");
        public static readonly ArmorMaterial Gold = new ArmorMaterial(ArmorMaterialType.Gold, 7, new[] { 2, 5, 3, 1 }, "Gold");
        public static readonly ArmorMaterial Iron = new ArmorMaterial(ArmorMaterialType.Iron, 15, new[] { 2, 6, 5, 2 }, "Iron");
        public static readonly ArmorMaterial Diamond = new ArmorMaterial(ArmorMaterialType.Diamond, 33, new[] { 3, 8, 6, 3 }, "Diamond");

        private readonly int _maxDamageFactor;
        private readonly int[] _damageReductionAmounts;

        private ArmorMaterial(ArmorMaterialType type, int maxDamageFactor, int[] damageReductionAmounts, string name)
        {
            Type = type;
            _maxDamageFactor = maxDamageFactor;
            _damageReductionAmounts = damageReductionAmounts;
            Name = name;
        }

        public ArmorMaterialType Type { get; private set; }

        public string Name { get; private set; }

        /// <summary>
        /// Durability of the piece of this material, e.g. an iron chest plate lasts 16 * 15 = 240.
        /// </summary>
        public short GetDurability(ArmorType armorType)
        {
            return (short)(MaxDamageArray[(int)armorType] * _maxDamageFactor);
        }

        /// <summary>
        /// Armor points the piece of this material adds to the player's total.
        /// </summary>
        public int GetDamageReductionAmount(ArmorType armorType)
        {
            return _damageReductionAmounts[(int)armorType];
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
