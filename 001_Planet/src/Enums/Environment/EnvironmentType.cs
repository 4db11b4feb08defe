/*
 * Five surrounding medium kinds, with Unknown last at value 4.
 */
namespace Planet.Enums.Environment {
    public enum EnvironmentType {
        Air,
        Water,
        Lava,
        Portal,
        Unknown
    }
}
