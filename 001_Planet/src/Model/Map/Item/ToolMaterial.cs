/*
 * Defines the fixed set of tool materials with their mining level, durability, mining speed on
 * matching blocks and damage against entities.
 */
namespace Planet.Model.Map.Item
{
	public class ToolMaterial
	{
		/// <summary>
		/// Constructor arguments run in order: mining level, durability, efficiency, entity damage,
		/// enchantability, name.
		/// </summary>
		public static readonly ToolMaterial Wood = new ToolMaterial(0, 59, 2.0F, 0, 15, "Wood");
		public static readonly ToolMaterial Stone = new ToolMaterial(1, 131, 4.0F, 1, 5, "Stone");
		public static readonly ToolMaterial Iron = new ToolMaterial(2, 250, 6.0F, 2, 14, "Iron");
		public static readonly ToolMaterial Emerald = new ToolMaterial(3, 1561, 8.0F, 3, 10, "Emerald");
		/// <summary>
		/// Gold has the lowest durability and mining level 0 but the highest efficiency, 12.0.
		/// </summary>
		public static readonly ToolMaterial Gold = new ToolMaterial(0, 32, 12.0F, 0, 22, "Gold");
		public static readonly ToolMaterial Custom = new ToolMaterial(0, 0, 0, 0, 0, "Custom");
		/// <summary>
		/// Lists five materials in increasing mining level, Gold last; Custom, whose values are all
		/// zero, is not included.
		/// </summary>
		public static readonly ToolMaterial[] AllToolMaterials =
		{
			Wood,
			Stone,
			Iron,
			Emerald,
			Gold
		};

		public ToolMaterial(short miningLevel, short maxDurability, float efficiencyOnProperMaterial, int damageVsEntity, int enchantability, string name)
		{
			MiningLevel = miningLevel;
			EfficiencyOnProperMaterial = efficiencyOnProperMaterial;
			MaxDurability = maxDurability;
			DamageVsEntity = damageVsEntity;
			Name = name;
		}

		public short MaxDurability { get; private set; }

		public float EfficiencyOnProperMaterial { get; private set; }

		public int DamageVsEntity { get; private set; }

		public string Name { get; private set; }

		public short MiningLevel { get; private set; }

		/// <summary>
		/// Returns the material name, e.g. "Iron".
		/// </summary>
		public override string ToString()
		{
			return Name;
		}
	}
}
