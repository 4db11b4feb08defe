/*
 * Six rabbit coat colors; Brown is 0 and the default.
 */
namespace Planet.Enums {
    public enum RabbitColor {
        Brown,
        White,
        Black,
        BlackAndWhite,
        Gold,
        SaltAndPepper,
    }
}
