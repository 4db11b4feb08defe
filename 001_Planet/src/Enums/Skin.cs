/*
 * Twenty-four skin identifiers valued 0 to 23, declared in four blank-line groups; inserting
 * inside a group shifts all later values.
 */
namespace Planet.Enums {
    public enum Skin {
        Red,
        Sensei,
        Military,
        Pirate,
        Cop,
        EagleEye,
        Flash,
        Bee,
        Robo,
        Tux,

        Emily,
        Diana,
        Jessica,
        Victoria,
        Rachel,
        Jennifer,
        Lily,
        Mary,
        Caroline,
        Vanessa,

        Vampire,
        Zombie,

        King,
        Queen
    }
}
