/*
 * Four moon and stars phases valued 0 to 3 in order.
 */
namespace Planet.Enums.Environment {
    public enum MoonStarsState {
        WaitDay,
        Appear,
        Show,
        Disappear,
    }
}
