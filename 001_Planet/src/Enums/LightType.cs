/*
 * Two light channels: Sky is 0 and Block is 1.
 */
namespace Planet.Enums {
    public enum LightType {
        Sky,
        Block
    }
}
