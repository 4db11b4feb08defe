/*
 * Fifteen mob kinds valued 0 to 14; appending keeps existing values stable.
 */
namespace Planet.Enums {
    public enum MobType {
        Pig,
        Chicken,
        Sheep,
        Cow,
        Zombie,
        ZombieBaby,
        Spider,
        Creeper,
        Slime,
        Rabbit,
        Lamb,
        Chick,
        Calf,
        Piglet,
        Skeleton
    }
}
