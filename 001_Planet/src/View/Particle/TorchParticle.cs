using Planet.Enums;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Particle
{
    /// <summary>
    /// The flame and smoke over a torch.
    /// </summary>
    public class TorchParticle : Particle
    {
        public TorchParticle([Resource("Prefabs/Particles/TorchParticle", ScenePath = "Particles")] TestableGameObject obj)
            : base(obj, ParticleType.Torch)
        {
        }
    }
}
