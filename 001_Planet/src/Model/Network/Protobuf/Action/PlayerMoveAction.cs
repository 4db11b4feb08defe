/*
 * Packs one player movement update: chunk coordinates, the position as floats, yaw and pitch as
 * bytes, and the moved_at time. The optional landing and movement-type values are set only when
 * given. A 16-bit field of paired flag bits is unpacked into body-contact booleans.
 */
using System;
using Planet.Enums;
using Planet.Tools.Map;
using protocol;
using UnityEngine;

namespace Planet.Model.Network.Protobuf.Action
{
    public class PlayerMoveAction : ProtoAction
    {
        public PlayerMoveAction(Vector2i chunkPos, Vector3 blockPos, byte yaw, byte pitch, long movedAtTime, bool? isLanding, pMovementType? movementType, Int16 bodyContactsData)
        {
            var moveMessage = new pPlayerMoveAction
            {
                player_position = new pMapPosition
                {
                    chunk_position = new pChunkPosition { x = chunkPos.X, z = chunkPos.Z },
                    pitch = pitch,
                    yaw = yaw,
                    x = blockPos.x,
                    y = blockPos.y,
                    z = blockPos.z
                },
                moved_at = movedAtTime
            };

            // A null leaves type, and likewise is_landing, unset instead of sending a default.
            if (movementType != null)
            {
                moveMessage.type = (pMovementType)movementType;
            }

            if (isLanding != null)
            {
                moveMessage.is_landing = (bool)isLanding;
            }

            // Each contact uses two bits: the low bit says the contact is reported, and the high
            // bit is its value, so a field is true only when both bits are set. The pairs are lava
            // 0-1, water 2-3, fire 4-5, head in water 6-7, cactus 8-9 and walled 10-11. For 13
            // (binary 1101), lava is sent as false because 13 & 3 is 1, and water is sent as true
            // because 13 & 12 is 12. Zero skips bodyContacts, while a value with only high bits
            // set still creates an empty one.
            if (bodyContactsData != 0)
            {
                moveMessage.bodyContacts = new pBodyContacts();
                if ((bodyContactsData & 1) == 1)
                {
                    moveMessage.bodyContacts.in_lava = (bodyContactsData & 3) == 3;
                }
                if ((bodyContactsData & 4) == 4)
                {
                    moveMessage.bodyContacts.in_water = (bodyContactsData & 12) == 12;
                }
                if ((bodyContactsData & 64) == 64)
                {
                    moveMessage.bodyContacts.head_in_water = (bodyContactsData & 192) == 192;
                }
                if ((bodyContactsData & 16) == 16)
                {
                    moveMessage.bodyContacts.in_fire = (bodyContactsData & 48) == 48;
                }
                if ((bodyContactsData & 256) == 256)
                {
                    moveMessage.bodyContacts.touches_cactus = (bodyContactsData & 768) == 768;
                }
                if ((bodyContactsData & 1024) == 1024)
                {
                    moveMessage.bodyContacts.walled = (bodyContactsData & 3072) == 3072;
                }
            }

            Msg.player_move_action = moveMessage;
        }

        public override pMessage.Type ProtoActionType { get { return pMessage.Type.PLAYER_MOVE_ACTION; } }
        protected override ProtoBuf.IExtensible ProtoMessage { get { return Msg.player_move_action; } }
        public override GameState RequiredGameState { get { return GameState.OnMap; } }
        public override string ToString()
        {
            var pos = Msg.player_move_action.player_position;
            return string.Format("pPlayerMoveAction. pChunkPosition: {0}, {1}; pPositionInChunk: {2}, {3}, {4}; rotation: {5}, {6}; isLanding: {7}; moved_at: {8}; movementType: {9}",
                pos.chunk_position.x, pos.chunk_position.z, pos.x, pos.y, pos.z, pos.pitch, pos.yaw, Msg.player_move_action.is_landing, ((pPlayerMoveAction)ProtoMessage).moved_at, Msg.player_move_action.type);
        }
    }
}
