/*
 * Two map kinds, Original 0 and Islands 1, as in GlobalGameType.
 */
namespace Planet.Enums {
    public enum MapType {
        Original,
        Islands
    }
}
