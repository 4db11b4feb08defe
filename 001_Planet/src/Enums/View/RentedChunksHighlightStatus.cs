/*
 * Two highlight states; HighlightHide is 0 and the default.
 */
namespace Planet.Enums.View {
    public enum RentedChunksHighlightStatus {
        HighlightHide,
        HighlightShow
    }
}
