/*
 * Ties the lava prefab under the Particles scene object to ParticleType.Lava; the base class does
 * the rest.
 */
using Planet.Enums;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Particle
{
    /// <summary>
    /// The sparks over lava.
    /// </summary>
    public class LavaParticle : Particle
    {
        public LavaParticle([Resource("Prefabs/Particles/LavaParticle", ScenePath = "Particles")] TestableGameObject obj)
            : base(obj, ParticleType.Lava)
        {
        }
    }
}
