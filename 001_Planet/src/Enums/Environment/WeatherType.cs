/*
 * Four weather kinds; Clear comes last at 3, not the default.
 */
namespace Planet.Enums.Environment {
    public enum WeatherType {
        Rain,
        Snow,
        Thunder,
        Clear,
    }
}
