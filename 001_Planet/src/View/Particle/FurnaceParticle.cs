using Planet.Enums;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Particle
{
    /// <summary>
    /// The fire of a burning furnace.
    /// </summary>
    public class FurnaceParticle : Particle
    {
        public FurnaceParticle([Resource("Prefabs/Particles/FurnaceParticle", ScenePath = "Particles")] TestableGameObject obj)
            : base(obj, ParticleType.Furnace)
        {
        }
    }
}
