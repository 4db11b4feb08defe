using Planet.Enums;
using Planet.Tools.Pool;
using Uniject;
using UnityEngine;

namespace Planet.View.Particle
{
    /// <summary>
    /// A particle effect placed in the world: the particle systems of its prefab, turned about the
    /// vertical axis. While it waits in the factory's cache it is hidden.
    /// </summary>
    public abstract class Particle : TestableComponent, IParticle
    {
        protected Particle(TestableGameObject obj, ParticleType particleType) : base(obj)
        {
            ParticleType = particleType;
            ParticleSystems = Obj.Transform.GetComponentsInChildren<ParticleSystem>();
        }

        public ParticleSystem[] ParticleSystems { get; private set; }

        public ParticleType ParticleType { get; private set; }

        public Vector3 Position
        {
            get { return Obj.Transform.Position; }
            set { Obj.Transform.Position = value; }
        }

        /// <summary>
        /// The yaw in degrees.
        /// </summary>
        public int Rotation
        {
            set { Obj.Transform.Rotation = Quaternion.Euler(0, value, 0); }
        }

        public bool IsDestroyed
        {
            get { return Obj.destroyed; }
        }

        public void OnGetFromPool()
        {
            Obj.SetActive(true);
        }

        public void OnPutToPool()
        {
            Obj.SetActive(false);
        }
    }
}
