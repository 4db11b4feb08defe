/*
 * Damage source texts: a death message and a player-dead message.
 */
using protocol;

namespace Planet.Model.DamageSource {
    public interface IDamageSource {
        string DeathMessage { get; }
        string PlayerDeadMessage { get; }
    }
}
