/*
 * Three tile entity kinds: Chest 0, Furnace 1, Brewing 2.
 */
namespace Planet.Enums {
    public enum TileEntityType {
        Chest,
        Furnace,
        Brewing
    }
}
