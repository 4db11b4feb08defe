/*
 * Holds two values, set through the second constructor or the setters, and compares couples by
 * value: Equals checks both values with their types' default equality, and GetHashCode mixes the
 * same two hashes, so equal couples hash alike and can serve as dictionary or set keys while First
 * and Second stay unchanged.
 */
using System;
using System.Collections.Generic;

namespace Planet.Tools
{
    /// <summary>
    /// A pair of values. Two couples are equal when both of their values are equal.
    /// </summary>
    public class Couple<TFirst, TSecond> : IEquatable<Couple<TFirst, TSecond>>
    {
        public Couple()
        {
        }

        public Couple(TFirst first, TSecond second)
        {
            First = first;
            Second = second;
        }

        public TFirst First { get; set; }

        public TSecond Second { get; set; }

        public bool Equals(Couple<TFirst, TSecond> other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            return EqualityComparer<TFirst>.Default.Equals(First, other.First)
                && EqualityComparer<TSecond>.Default.Equals(Second, other.Second);
        }

        public override bool Equals(object obj)
        {
            // Any object that is not a couple of exactly these type arguments becomes null through
            // the as cast and so counts as unequal.
            return Equals(obj as Couple<TFirst, TSecond>);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Multiplying the first hash by 397 before the xor keeps (a, b) and (b, a) from
                // always sharing a hash, which a plain xor would cause.
                return EqualityComparer<TFirst>.Default.GetHashCode(First) * 397
                    ^ EqualityComparer<TSecond>.Default.GetHashCode(Second);
            }
        }

        public override string ToString()
        {
            return "(" + First + ", " + Second + ")";
        }
    }
}
