/*
 * Armor slot kinds stored in one byte, values 0 through 3.
 */
namespace Planet.Enums {
	public enum ArmorType : byte
	{
		Helmet,
		ChestPlate,
		Leggins,
		Boots
	}
}
