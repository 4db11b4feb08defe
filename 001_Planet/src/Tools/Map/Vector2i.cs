using System;
using protocol;
using UnityEngine;

namespace Planet.Tools.Map
{
    /// <summary>
    /// Integer horizontal position, mostly of a chunk. The second axis is the map's Z.
    /// </summary>
    [Serializable]
    public struct Vector2i : IEquatable<Vector2i>
    {
        public static readonly Vector2i Zero = new Vector2i(0, 0);
        public static readonly Vector2i One = new Vector2i(1, 1);

        /// <summary>
        /// The four side neighbours: +X, -X, +Z, -Z.
        /// </summary>
        public static readonly Vector2i[] Directions =
        {
            new Vector2i(1, 0), new Vector2i(-1, 0), new Vector2i(0, 1), new Vector2i(0, -1)
        };

        /// <summary>
        /// The eight neighbours: the four sides, then the four corners.
        /// </summary>
        public static readonly Vector2i[] AllDirections =
        {
            new Vector2i(1, 0), new Vector2i(-1, 0), new Vector2i(0, 1), new Vector2i(0, -1),
            new Vector2i(1, 1), new Vector2i(1, -1), new Vector2i(-1, 1), new Vector2i(-1, -1)
        };

        public int X;
        public int Z;

        public Vector2i(int x, int z)
        {
            X = x;
            Z = z;
        }

        /// <summary>
        /// The squared length, X * X + Z * Z.
        /// </summary>
        public int SqrMagnitude
        {
            get { return X * X + Z * Z; }
        }

        public static int ManhattanDistance(Vector2i a, Vector2i b)
        {
            return Math.Abs(a.X - b.X) + Math.Abs(a.Z - b.Z);
        }

        public static int DistanceSquared(Vector2i a, Vector2i b)
        {
            int dx = a.X - b.X;
            int dz = a.Z - b.Z;
            return dx * dx + dz * dz;
        }

        public static Vector2i Min(Vector2i a, Vector2i b)
        {
            return new Vector2i(Math.Min(a.X, b.X), Math.Min(a.Z, b.Z));
        }

        public static Vector2i Max(Vector2i a, Vector2i b)
        {
            return new Vector2i(Math.Max(a.X, b.X), Math.Max(a.Z, b.Z));
        }

        public static Vector2i operator +(Vector2i a, Vector2i b)
        {
            return new Vector2i(a.X + b.X, a.Z + b.Z);
        }

        public static Vector2i operator -(Vector2i a, Vector2i b)
        {
            return new Vector2i(a.X - b.X, a.Z - b.Z);
        }

        public static Vector2i operator -(Vector2i a)
        {
            return new Vector2i(-a.X, -a.Z);
        }

        public static Vector2i operator *(Vector2i a, int factor)
        {
            return new Vector2i(a.X * factor, a.Z * factor);
        }

        public static Vector2i operator *(int factor, Vector2i a)
        {
            return a * factor;
        }

        /// <summary>
        /// Integer division, truncating towards zero on each axis.
        /// </summary>
        public static Vector2i operator /(Vector2i a, int divisor)
        {
            return new Vector2i(a.X / divisor, a.Z / divisor);
        }

        public static bool operator ==(Vector2i a, Vector2i b)
        {
            return a.X == b.X && a.Z == b.Z;
        }

        public static bool operator !=(Vector2i a, Vector2i b)
        {
            return !(a == b);
        }

        /// <summary>
        /// (X, Z) becomes the vector's (x, y).
        /// </summary>
        public static explicit operator Vector2(Vector2i v)
        {
            return new Vector2(v.X, v.Z);
        }

        public static explicit operator Vector2i(pChunkPosition position)
        {
            return new Vector2i(position.x, position.z);
        }

        public bool Equals(Vector2i other)
        {
            return X == other.X && Z == other.Z;
        }

        public override bool Equals(object obj)
        {
            return obj is Vector2i && Equals((Vector2i)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return X * 397 ^ Z;
            }
        }

        public override string ToString()
        {
            return "(" + X + ", " + Z + ")";
        }
    }
}
