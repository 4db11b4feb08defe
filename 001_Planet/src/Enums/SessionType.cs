/*
 * Session kinds; None is 0, then Guest 1 and Facebook 2.
 */
namespace Planet.Enums {
    public enum SessionType {
        None,
        Guest,
        Facebook
    }
}
