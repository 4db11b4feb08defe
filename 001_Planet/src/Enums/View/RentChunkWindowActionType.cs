/*
 * Rent chunk window outcomes: Close is 0, TeleportToChunk is 1.
 */
namespace Planet.Enums.View {
    public enum RentChunkWindowActionType {
        Close,
        TeleportToChunk
    }
}
