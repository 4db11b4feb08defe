/*
 * Mob entity that adds a readable and writable IsHungry flag.
 */
namespace Planet.Model.Entity {
    public interface IBreedableMobEntity : IMobEntity {
        bool IsHungry { get; set; }
    }
}
