using System;
using Planet.Enums;
using UnityEngine;

namespace Planet.Service.ParticleGenerator
{
    /// <summary>
    /// Spawns particle effects in the world while a game runs.
    /// </summary>
    public interface IParticleGeneratorService : IDisposable
    {
        /// <summary>
        /// Starts generating; effects asked for while inactive are not created.
        /// </summary>
        void Activate();

        void CreateParticle(ParticleType type, Vector3 position, int rotation);

        /// <summary>
        /// Stops generating and returns the running effects to the factory.
        /// </summary>
        void Deactivate();

        /// <summary>
        /// Hides or shows the running effects, such as while a full-screen window covers the map.
        /// </summary>
        void EnableRenderers(bool state);
    }
}
