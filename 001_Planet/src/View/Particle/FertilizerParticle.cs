using Planet.Enums;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Particle
{
    /// <summary>
    /// The sparkles of a fertilized plant.
    /// </summary>
    public class FertilizerParticle : Particle
    {
        public FertilizerParticle([Resource("Prefabs/Particles/FertilizerParticle", ScenePath = "Particles")] TestableGameObject obj)
            : base(obj, ParticleType.Fertilizer)
        {
        }
    }
}
