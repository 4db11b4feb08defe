/*
 * Five rent chunk buttons valued 0 to 4 in declared order.
 */
namespace Planet.Enums.View {
    public enum RentChunkButtonType {
        HighlightMyChunks,
        HideHighlightingMyChunks,
        RentChunk,
        ChunkList,
        AutohideMyChunks
    }
}
