/*
 * Spawns pooled particle effects by type while active and keeps the ones it started, so they can
 * be hidden together or handed back. CreateParticle first returns finished or destroyed effects to
 * the factory cache. It then asks the factory for the requested type, places the effect, applies
 * the current renderer flag, plays each of its particle systems and tracks it. Nothing is created
 * until Activate is called, and Deactivate and Dispose both clear the active flag and hand every
 * tracked effect back. EnableRenderers changes the live effects and also sets how later ones
 * start.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Particles;
using Planet.View.Particle;
using UnityEngine;

namespace Planet.Service.ParticleGenerator
{
    /// <summary>
    /// Takes each effect from the particle factory by its type and keeps the running ones, so
    /// they can be hidden together and handed back to the factory's cache.
    /// </summary>
    public class ParticleGeneratorService : IParticleGeneratorService
    {
        private readonly IParticleFactory _particleFactory;
        private readonly List<IParticle> _particles = new List<IParticle>();
        private bool _isActive;
        /// <summary>
        /// Starts true and keeps the last EnableRenderers value, so an effect created while the map
        /// is covered starts hidden.
        /// </summary>
        private bool _renderersEnabled = true;

        public ParticleGeneratorService(IParticleFactory particleFactory)
        {
            _particleFactory = particleFactory;
        }

        public void Activate()
        {
            _isActive = true;
        }

        public void CreateParticle(ParticleType type, Vector3 position, int rotation)
        {
            if (!_isActive)
            {
                return;
            }

            // Effects that finished playing or were destroyed go back first, so the factory can
            // reuse them for this one.
            PutFinishedParticles();

            // A type outside the switch throws ArgumentOutOfRangeException; a null from the
            // factory ends the call with nothing played or tracked.
            var particle = Create(type);
            if (particle == null)
            {
                return;
            }

            particle.Position = position;
            particle.Rotation = rotation;
            particle.Enabled = _renderersEnabled;
            foreach (var particleSystem in particle.ParticleSystems)
            {
                particleSystem.Play();
            }

            _particles.Add(particle);
        }

        public void Deactivate()
        {
            _isActive = false;
            PutAll();
        }

        public void Dispose()
        {
            _isActive = false;
            PutAll();
        }

        public void EnableRenderers(bool state)
        {
            _renderersEnabled = state;
            foreach (var particle in _particles)
            {
                // Destroyed effects are skipped; they stay in the list until the next
                // CreateParticle, Deactivate or Dispose removes them.
                if (!particle.IsDestroyed)
                {
                    particle.Enabled = state;
                }
            }
        }

        private IParticle Create(ParticleType type)
        {
            switch (type)
            {
                case ParticleType.Torch:
                    return _particleFactory.CreateTorchParticle();
                case ParticleType.Furnace:
                    return _particleFactory.CreateFurnaceParticle();
                case ParticleType.Lava:
                    return _particleFactory.CreateLavaParticle();
                case ParticleType.BrewingStand:
                    return _particleFactory.CreateBrewingStandParticle();
                case ParticleType.Explosion:
                    return _particleFactory.CreateExplosionParticle();
                case ParticleType.Fertilizer:
                    return _particleFactory.CreateFertilizerParticle();
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }

        private void PutAll()
        {
            foreach (var particle in _particles)
            {
                Put(particle);
            }

            // Cleared after the loop, so destroyed effects that Put skipped are dropped from the
            // list as well.
            _particles.Clear();
        }

        private void PutFinishedParticles()
        {
            // Walks backwards so RemoveAt(i) only shifts entries already checked: with three
            // effects where index 1 finished, removing it moves index 2 to index 1, which the loop
            // has already passed.
            for (var i = _particles.Count - 1; i >= 0; i--)
            {
                var particle = _particles[i];
                // An effect with no particle system playing counts as finished, and so does one
                // with no particle systems at all.
                if (particle.IsDestroyed || !IsPlaying(particle))
                {
                    Put(particle);
                    _particles.RemoveAt(i);
                }
            }
        }

        private static bool IsPlaying(IParticle particle)
        {
            foreach (var particleSystem in particle.ParticleSystems)
            {
                if (particleSystem.isPlaying)
                {
                    return true;
                }
            }

            return false;
        }

        private void Put(IParticle particle)
        {
            if (particle.IsDestroyed)
            {
                // A destroyed effect is neither stopped nor cached, but the callers still remove
                // it from the list.
                return;
            }

            foreach (var particleSystem in particle.ParticleSystems)
            {
                particleSystem.Stop();
            }

            _particleFactory.PutToCache(particle);
        }
    }
}
