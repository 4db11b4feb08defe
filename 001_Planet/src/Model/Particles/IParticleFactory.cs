/*
 * Creates IParticle instances for torches, furnaces, lava, brewing stands, explosions and
 * fertilizer. PutToCache takes a particle back into the factory.
 */
using Planet.View.Particle;

namespace Planet.Model.Particles
{
    public interface IParticleFactory
    {
        IParticle CreateTorchParticle();
        IParticle CreateFurnaceParticle();
        IParticle CreateLavaParticle();
        IParticle CreateBrewingStandParticle();
        IParticle CreateExplosionParticle();
        IParticle CreateFertilizerParticle();
        void PutToCache(IParticle particle);
    }
}
