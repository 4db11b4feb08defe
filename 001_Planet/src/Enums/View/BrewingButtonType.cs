/*
 * Byte slot values with a gap: Source 0, Result 1, Fuel 4.
 */
namespace Planet.Enums.View {
    public enum BrewingButtonType : byte {
        Source = 0,
        Result = 1,
        Fuel = 4
    }
}
