/*
 * Six particle effect kinds, valued 0 to 5 in declared order.
 */
namespace Planet.Enums {
    public enum ParticleType {
        Torch,
        Furnace,
        Lava,
        BrewingStand,
        Explosion,
        Fertilizer
    }
}
