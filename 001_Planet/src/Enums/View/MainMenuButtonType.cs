/*
 * Fourteen main menu buttons as plain values 0 to 13, not flags.
 */
namespace Planet.Enums.View {
    public enum MainMenuButtonType {
        Help,
        More,
        Options,
        Play,
        RateUs,
        Skin,
        LogOut,
        Invite,
        Store,
        Videos,
        Comics,
        ControlsHelp,
        ChangeServer,
        Friendship
    }
}
