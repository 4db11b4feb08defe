/*
 * Seven top bar buttons valued 0 to 6 in declared order.
 */
namespace Planet.Enums.View {
    public enum TopButtonsButtonType {
        Menu,
        Chat,
        ToggleChat,
        Store,
        PlayersList,
        StoreStand,
        Help
    }
}
