/*
 * Dialog button kinds reported by Closed events: Positive, Negative, Neutral.
 */
namespace Planet.Enums.View {
    public enum WindowButtonType {
        Positive,
        Negative,
        Neutral
    }
}
