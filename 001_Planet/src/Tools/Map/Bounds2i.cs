/*
 * Describes a rectangle of integer X/Z positions by two corner vectors and answers whether
 * positions or other rectangles lie inside it or overlap it. The enumerator and Substract run the
 * same nested loops over every position, so a subtraction's result keeps enumeration order.
 * Equality and hashing use both corners.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Planet.Tools.Map
{
    /// <summary>
    /// Rectangle of integer positions with inclusive corners: Min and Max both belong to it, so
    /// (0, 0)..(2, 2) holds nine positions and has Size (3, 3). Enumerating it walks X, then Z.
    /// </summary>
    public struct Bounds2i : IEnumerable<Vector2i>, IEquatable<Bounds2i>
    {
        public readonly Vector2i Min;
        public readonly Vector2i Max;

        public Bounds2i(Vector2i min, Vector2i max)
        {
            Min = Vector2i.Min(min, max);
            Max = Vector2i.Max(min, max);
        }

        /// <summary>
        /// The square from center - radius to center + radius, 2 * radius + 1 positions wide.
        /// </summary>
        public Bounds2i(Vector2i center, int radius)
            : this(center - new Vector2i(radius, radius), center + new Vector2i(radius, radius))
        {
        }

        public Vector2i Size
        {
            // Adding one per axis counts both inclusive ends, e.g. Min (1, 4) and Max (1, 6) give
            // Size (1, 3).
            get { return Max - Min + Vector2i.One; }
        }

        public int Count
        {
            get
            {
                Vector2i size = Size;
                return size.X * size.Z;
            }
        }

        public bool Contains(Vector2i position)
        {
            return Contains(position.X, position.Z);
        }

        public bool Contains(int x, int z)
        {
            return x >= Min.X && x <= Max.X && z >= Min.Z && z <= Max.Z;
        }

        public bool Contains(Bounds2i other)
        {
            // Both rectangles are axis-aligned, so holding two opposite corners means holding
            // every position between them.
            return Contains(other.Min) && Contains(other.Max);
        }

        public bool Intersects(Bounds2i other)
        {
            // The comparisons are inclusive, so rectangles that share only an edge row or a single
            // corner position still intersect, e.g. X ranges 0..2 and 2..4.
            return Min.X <= other.Max.X && Max.X >= other.Min.X && Min.Z <= other.Max.Z && Max.Z >= other.Min.Z;
        }

        /// <summary>
        /// Clears the list and fills it with the positions of these bounds that lie outside
        /// <paramref name="other"/>, in enumeration order.
        /// </summary>
        public void Substract(Bounds2i other, ref List<Vector2i> result)
        {
            // A null list is replaced by a new one, which is why result is passed by ref; a given
            // list is cleared and reused instead of reallocated.
            if (result == null)
            {
                result = new List<Vector2i>();
            }

            result.Clear();
            for (int x = Min.X; x <= Max.X; x++)
            {
                for (int z = Min.Z; z <= Max.Z; z++)
                {
                    // Each position is tested on its own, so when other misses these bounds every
                    // position is kept, and when it covers them the list ends empty.
                    if (!other.Contains(x, z))
                    {
                        result.Add(new Vector2i(x, z));
                    }
                }
            }
        }

        public IEnumerator<Vector2i> GetEnumerator()
        {
            for (int x = Min.X; x <= Max.X; x++)
            {
                for (int z = Min.Z; z <= Max.Z; z++)
                {
                    yield return new Vector2i(x, z);
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public static bool operator ==(Bounds2i a, Bounds2i b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(Bounds2i a, Bounds2i b)
        {
            return !a.Equals(b);
        }

        public bool Equals(Bounds2i other)
        {
            return Min == other.Min && Max == other.Max;
        }

        public override bool Equals(object obj)
        {
            return obj is Bounds2i && Equals((Bounds2i)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // The multiplier keeps bounds whose Min and Max are the same vector from all
                // hashing to 0, as a plain xor would.
                return Min.GetHashCode() * 397 ^ Max.GetHashCode();
            }
        }

        public override string ToString()
        {
            return "[" + Min + " - " + Max + "]";
        }
    }
}
