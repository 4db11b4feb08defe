/*
 * Mutable value type that pairs a position vector with a rotation vector; copies are independent.
 */
using UnityEngine;

namespace Planet.View.Entity
{
    public struct MapEntityPosition
    {
        public Vector3          Position;
        public Vector3          Rotation;
    }
}
