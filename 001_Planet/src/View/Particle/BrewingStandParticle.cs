using Planet.Enums;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Particle
{
    /// <summary>
    /// The bubbles over a brewing stand at work.
    /// </summary>
    public class BrewingStandParticle : Particle
    {
        public BrewingStandParticle([Resource("Prefabs/Particles/BrewingStandParticle", ScenePath = "Particles")] TestableGameObject obj)
            : base(obj, ParticleType.BrewingStand)
        {
        }
    }
}
