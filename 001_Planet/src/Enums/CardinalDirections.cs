/*
 * Six directions plus None, which takes value 6 after Bottom.
 */
namespace Planet.Enums {
    public enum CardinalDirections {
        North,
        South,
        East,
        West,
        Top,
        Bottom,
        None
    }
}
