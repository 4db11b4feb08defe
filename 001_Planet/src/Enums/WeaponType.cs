/*
 * Weapon kinds 0 to 9, with None last at 10, not zero.
 */
namespace Planet.Enums {
    public enum WeaponType {
        Sword,
        Axe,
        PickAxe,
        Shovel,
        Hoe,
        Arrow,
        Bow,
        BowStepOne,
        BowStepTwo,
        BowStepThree,
        None
    }
}
