/*
 * Two recipe set choices: Simple is 0 and All is 1.
 */
namespace Planet.Enums {
    public enum CraftRecipeType {
        Simple,
        All
    }
}
