/*
 * Where user info was opened from: Chat 0, PlayersListWindow 1.
 */
namespace Planet.Enums {
    public enum UserInfoShowSource {
        Chat,
        PlayersListWindow
    }
}
