/*
 * Two account buttons: Guest is 0 and Facebook is 1.
 */
namespace Planet.Enums.View {
    public enum AccountButtonType {
        Guest,
        Facebook
    }
}
