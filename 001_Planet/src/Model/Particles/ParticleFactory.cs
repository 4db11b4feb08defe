/*
 * Hands out particle effects by type, reusing a live one from a per-type stack when one is waiting
 * and otherwise resolving a new instance of the concrete class from the Ninject kernel. Each
 * Create method tries FromCache first. Callers hand finished particles back with PutToCache, which
 * calls OnPutToPool and pushes them; FromCache calls OnGetFromPool on the one it returns. The
 * stacks belong to this factory and are created per ParticleType on first use.
 */
using System.Collections.Generic;
using Ninject;
using Planet.Enums;
using Planet.View.Particle;

namespace Planet.Model.Particles
{
    /// <summary>
    /// Creates the particle effects of each type, and reuses the ones put back into its cache
    /// before creating new ones.
    /// </summary>
    public class ParticleFactory : IParticleFactory
    {
        private readonly IKernel _kernel;
        /// <summary>
        /// A type gets its stack on its first PutToCache; until then FromCache finds no entry and
        /// returns null.
        /// </summary>
        private readonly Dictionary<ParticleType, Stack<IParticle>> _cache = new Dictionary<ParticleType, Stack<IParticle>>();

        public ParticleFactory(IKernel kernel)
        {
            _kernel = kernel;
        }

        public IParticle CreateTorchParticle()
        {
            return FromCache(ParticleType.Torch) ?? _kernel.Get<TorchParticle>();
        }

        public IParticle CreateFurnaceParticle()
        {
            return FromCache(ParticleType.Furnace) ?? _kernel.Get<FurnaceParticle>();
        }

        public IParticle CreateLavaParticle()
        {
            return FromCache(ParticleType.Lava) ?? _kernel.Get<LavaParticle>();
        }

        public IParticle CreateBrewingStandParticle()
        {
            return FromCache(ParticleType.BrewingStand) ?? _kernel.Get<BrewingStandParticle>();
        }

        public IParticle CreateExplosionParticle()
        {
            return FromCache(ParticleType.Explosion) ?? _kernel.Get<ExplosionParticle>();
        }

        public IParticle CreateFertilizerParticle()
        {
            return FromCache(ParticleType.Fertilizer) ?? _kernel.Get<FertilizerParticle>();
        }

        public void PutToCache(IParticle particle)
        {
            // Null or destroyed particles are never pooled, so a stack holds only particles that
            // were live when put back.
            if (particle == null || particle.IsDestroyed)
            {
                return;
            }

            Stack<IParticle> cached;
            if (!_cache.TryGetValue(particle.ParticleType, out cached))
            {
                cached = new Stack<IParticle>();
                _cache.Add(particle.ParticleType, cached);
            }

            // Stops the same particle from being pushed twice, which would let two later requests
            // receive one instance; Contains scans the whole stack.
            if (cached.Contains(particle))
            {
                return;
            }

            particle.OnPutToPool();
            cached.Push(particle);
        }

        /// <summary>
        /// A cached particle of the type, or null when none waits; destroyed ones are dropped.
        /// </summary>
        private IParticle FromCache(ParticleType type)
        {
            Stack<IParticle> cached;
            if (!_cache.TryGetValue(type, out cached))
            {
                return null;
            }

            while (cached.Count > 0)
            {
                // Destroyed particles popped here are dropped, not pushed back, so the stack
                // shrinks until a live one turns up or it runs empty.
                var particle = cached.Pop();
                if (!particle.IsDestroyed)
                {
                    particle.OnGetFromPool();
                    return particle;
                }
            }

            return null;
        }
    }
}
