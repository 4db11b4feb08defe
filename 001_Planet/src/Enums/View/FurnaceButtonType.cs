/*
 * Byte furnace slots: Source 0, Fuel 1, Result 2, ordered unlike BrewingButtonType.
 */
namespace Planet.Enums.View {
    public enum FurnaceButtonType : byte {
        Source,
        Fuel,
        Result
    }
}
