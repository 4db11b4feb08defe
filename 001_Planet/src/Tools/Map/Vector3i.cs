using System;
using Planet.Enums;
using UnityEngine;

namespace Planet.Tools.Map
{
    /// <summary>
    /// Integer position of a block or chunklet on the map. One map unit is one engine unit, so block
    /// (x, y, z) occupies the engine cube from (x, y, z) to (x + 1, y + 1, z + 1).
    /// </summary>
    [Serializable]
    public struct Vector3i : IEquatable<Vector3i>
    {
        public static readonly Vector3i Zero = new Vector3i(0, 0, 0);
        public static readonly Vector3i One = new Vector3i(1, 1, 1);
        public static readonly Vector3i Up = new Vector3i(0, 1, 0);
        public static readonly Vector3i Down = new Vector3i(0, -1, 0);
        public static readonly Vector3i Left = new Vector3i(-1, 0, 0);
        public static readonly Vector3i Right = new Vector3i(1, 0, 0);
        public static readonly Vector3i Forward = new Vector3i(0, 0, 1);
        public static readonly Vector3i Back = new Vector3i(0, 0, -1);

        /// <summary>
        /// The six face neighbours in CubeFace order: front, back, right, left, top, bottom.
        /// </summary>
        public static readonly Vector3i[] Directions = { Forward, Back, Right, Left, Up, Down };

        public int X;
        public int Y;
        public int Z;

        public Vector3i(int x, int y, int z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// The block that contains the engine position: each axis is floored, so -0.5 gives -1.
        /// </summary>
        public static Vector3i Unity2MapPosition(Vector3 position)
        {
            return new Vector3i(FloorToInt(position.x), FloorToInt(position.y), FloorToInt(position.z));
        }

        /// <summary>
        /// The engine position of the block's minimum corner.
        /// </summary>
        public static Vector3 Map2UnityPosition(Vector3i position)
        {
            return new Vector3(position.X, position.Y, position.Z);
        }

        public Vector3 Map2UnityPosition()
        {
            return Map2UnityPosition(this);
        }

        public static int ManhattanDistance(Vector3i a, Vector3i b)
        {
            return Math.Abs(a.X - b.X) + Math.Abs(a.Y - b.Y) + Math.Abs(a.Z - b.Z);
        }

        public static int DistanceSquared(Vector3i a, Vector3i b)
        {
            int dx = a.X - b.X;
            int dy = a.Y - b.Y;
            int dz = a.Z - b.Z;
            return dx * dx + dy * dy + dz * dz;
        }

        public int DistanceSquared(Vector3i other)
        {
            return DistanceSquared(this, other);
        }

        public static Vector3i Min(Vector3i a, Vector3i b)
        {
            return new Vector3i(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Min(a.Z, b.Z));
        }

        public static Vector3i Max(Vector3i a, Vector3i b)
        {
            return new Vector3i(Math.Max(a.X, b.X), Math.Max(a.Y, b.Y), Math.Max(a.Z, b.Z));
        }

        public static Vector3i operator +(Vector3i a, Vector3i b)
        {
            return new Vector3i(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        public static Vector3i operator -(Vector3i a, Vector3i b)
        {
            return new Vector3i(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }

        public static Vector3i operator -(Vector3i a)
        {
            return new Vector3i(-a.X, -a.Y, -a.Z);
        }

        public static Vector3i operator *(Vector3i a, int factor)
        {
            return new Vector3i(a.X * factor, a.Y * factor, a.Z * factor);
        }

        public static Vector3i operator *(int factor, Vector3i a)
        {
            return a * factor;
        }

        /// <summary>
        /// Integer division, truncating towards zero on each axis.
        /// </summary>
        public static Vector3i operator /(Vector3i a, int divisor)
        {
            return new Vector3i(a.X / divisor, a.Y / divisor, a.Z / divisor);
        }

        public static Vector3 operator *(Vector3i a, float factor)
        {
            return new Vector3(a.X * factor, a.Y * factor, a.Z * factor);
        }

        /// <summary>
        /// The neighbouring block on that side.
        /// </summary>
        public static Vector3i operator +(Vector3i a, CardinalDirections direction)
        {
            return a + (Vector3i)direction;
        }

        public static bool operator ==(Vector3i a, Vector3i b)
        {
            return a.X == b.X && a.Y == b.Y && a.Z == b.Z;
        }

        public static bool operator !=(Vector3i a, Vector3i b)
        {
            return !(a == b);
        }

        public static implicit operator Vector3(Vector3i v)
        {
            return new Vector3(v.X, v.Y, v.Z);
        }

        /// <summary>
        /// Floors each axis, the same cell as <see cref="Unity2MapPosition(Vector3)"/>.
        /// </summary>
        public static explicit operator Vector3i(Vector3 v)
        {
            return Unity2MapPosition(v);
        }

        /// <summary>
        /// The unit step towards the side: North is +Z, South -Z, East +X, West -X, Top +Y, Bottom -Y;
        /// None is zero.
        /// </summary>
        public static explicit operator Vector3i(CardinalDirections direction)
        {
            switch (direction)
            {
                case CardinalDirections.North:
                    return Forward;
                case CardinalDirections.South:
                    return Back;
                case CardinalDirections.East:
                    return Right;
                case CardinalDirections.West:
                    return Left;
                case CardinalDirections.Top:
                    return Up;
                case CardinalDirections.Bottom:
                    return Down;
                default:
                    return Zero;
            }
        }

        /// <summary>
        /// Drops Y: the horizontal position (X, Z).
        /// </summary>
        public static explicit operator Vector2i(Vector3i v)
        {
            return new Vector2i(v.X, v.Z);
        }

        public bool Equals(Vector3i other)
        {
            return X == other.X && Y == other.Y && Z == other.Z;
        }

        public override bool Equals(object obj)
        {
            return obj is Vector3i && Equals((Vector3i)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = X;
                hash = hash * 397 ^ Y;
                hash = hash * 397 ^ Z;
                return hash;
            }
        }

        public override string ToString()
        {
            return "(" + X + ", " + Y + ", " + Z + ")";
        }

        private static int FloorToInt(float value)
        {
            return (int)Math.Floor(value);
        }
    }
}
