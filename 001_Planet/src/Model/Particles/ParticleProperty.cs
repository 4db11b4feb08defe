/*
 * Holds a particle's position, integer rotation and ParticleType. The values are set only through
 * the three-argument constructor, and the parameterless one leaves them at their defaults.
 */
using Planet.Enums;
using UnityEngine;

namespace Planet.Model.Particles
{
    public class ParticleProperty
    {
        public ParticleProperty()
        {
            
        }

        public ParticleProperty(Vector3 position, int rotation, ParticleType type) : this()
        {
            Position = position;
            Rotation = rotation;
            Type = type;
        }

        public Vector3 Position { get; private set; }
        public int Rotation { get; private set; }
        public ParticleType Type { get; private set; }
    }
}
