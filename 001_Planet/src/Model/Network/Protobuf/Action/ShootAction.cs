/*
 * Builds a shot message from the projectile's start position and its velocity vector. The position
 * is a chunk plus float coordinates with byte yaw and pitch, in the same pMapPosition layout as
 * PlayerMoveAction. Every component is copied without scaling or checks.
 */
using System;
using Planet.Enums;
using Planet.Tools.Map;
using protocol;
using UnityEngine;

namespace Planet.Model.Network.Protobuf.Action
{
    internal class ShootAction : ProtoAction
    {
        /// <summary>
        /// yaw and pitch are bytes, so each holds 0 to 255 and is copied unchanged.
        /// </summary>
        public ShootAction(Vector2i chunkPos, Vector3 projectilePosition, byte yaw, byte pitch, Vector3 shootVelocity)
        {
            var msg = new pShootAction
            {
                projectile_position = new pMapPosition
                {
                    chunk_position = new pChunkPosition { x = chunkPos.X, z = chunkPos.Z },
                    pitch = pitch,
                    yaw = yaw,
                    x = projectilePosition.x,
                    y = projectilePosition.y,
                    z = projectilePosition.z
                },
                vector = new pVector
                {
                    x = shootVelocity.x,
                    y = shootVelocity.y,
                    z = shootVelocity.z
                }
            };

            Msg.shoot_action = msg;
        }
        
        public override pMessage.Type ProtoActionType { get { return pMessage.Type.SHOOT_ACTION; } }
        protected override ProtoBuf.IExtensible ProtoMessage { get { return Msg.shoot_action; } }
        public override GameState RequiredGameState { get { return GameState.OnMap; } }
    }
}
