/*
 * Value type pairing a Unity rotation vector with a protocol map position.
 */
using UnityEngine;

namespace Planet.Model.Network.Multiplayer
{
    public struct EnemyPosition
    {
        public Vector3 Rotation;
        public protocol.pMapPosition Position;
    }
}
