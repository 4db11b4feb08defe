/*
 * Releasable lookup returning an IDamageSource for a pDamageType key.
 */
using protocol;
using Uniject.Interface;

namespace Planet.Model.DamageSource {
    public interface IDamageSourceLibrary : IReleasable {
        IDamageSource this[pDamageType damageType] { get; }
    }
}
