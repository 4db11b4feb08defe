/*
 * Four outcomes of applying an item, numbered 0 to 3.
 */
namespace Planet.Enums {
    public enum ApplyItemResult {
        Hit,
        Ignore,
        Apply,
        Full
    }
}
