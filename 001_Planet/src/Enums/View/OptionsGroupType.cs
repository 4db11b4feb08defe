/*
 * Six byte-sized options groups valued 0 to 5 in order.
 */
namespace Planet.Enums.View {
    public enum OptionsGroupType : byte {
        ParentalControl,
        Profile,
        GraphicsAndSound,
        Controls,
        RentChunk,
        TexturePack
    }
}
