/*
 * Three game kinds: Original 0, Islands 1, Survival 2.
 */
namespace Planet.Enums {
    public enum GlobalGameType {
        Original,
        Islands,
        Survival
    }
}
