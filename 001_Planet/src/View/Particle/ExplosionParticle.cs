/*
 * Ties the explosion prefab under the Particles scene object to ParticleType.Explosion; the base
 * class does the rest.
 */
using Planet.Enums;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Particle
{
    /// <summary>
    /// The blast of an explosion.
    /// </summary>
    public class ExplosionParticle : Particle
    {
        public ExplosionParticle([Resource("Prefabs/Particles/ExplosionParticle", ScenePath = "Particles")] TestableGameObject obj)
            : base(obj, ParticleType.Explosion)
        {
        }
    }
}
