/*
 * Five chat buttons valued 0 to 4 in declared order.
 */
namespace Planet.Enums.View {
    public enum ChatButtonType {
        Show,
        Hide,
        Clear,
        Filter,
        Friendship
    }
}
