/*
 * Eight rented chunk list actions valued 0 to 7; Close is the default.
 */
namespace Planet.Enums.View {
    public enum RentedChunksListWindowActionType {
        Close,
        RenewChunkRent,
        RentAllClicked,
        SetChunkTitle,
        TeleportToChunk,
        RemoveChunkRent,
        RentChunkClicked,
        GoToStore,
    }
}
