/*
 * Declares a pooled, testable particle that exposes its particle systems, type, position, a
 * write-only rotation and a destroyed flag.
 */
using Planet.Enums;
using Planet.Tools.Pool;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.Particle
{
    public interface IParticle : ITestableComponent, IPoolable
    {
        ParticleSystem[] ParticleSystems { get;  }
        ParticleType ParticleType { get; }
        Vector3 Position { get; set; }
        int Rotation { set; }
        bool IsDestroyed { get; }
    }
}
