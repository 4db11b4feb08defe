/*
 * Font system choice: Unity is 0 and NGUI is 1.
 */
namespace Planet.Enums.View {
    public enum FontType {
        Unity,
        NGUI
    }
}
