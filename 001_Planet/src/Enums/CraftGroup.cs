/*
 * Craft groupings; None is last at 5, not the zero default.
 */
namespace Planet.Enums {
    public enum CraftGroup {
        Block,
        Tool,
        Armor,
        Food,
        Other,
        None
    }
}
