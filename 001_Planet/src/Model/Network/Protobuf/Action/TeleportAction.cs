/*
 * Builds a teleport request aimed at one of three targets, each from its own constructor: an
 * optional chunk, another player's id, or a portal direction. ToString checks these in the order
 * portal, player, chunk and prints the first one that is set. Every form is tied to OnMap with
 * Logging on.
 */
using System;
using Planet.Enums;
using Planet.Tools.Map;
using protocol;

namespace Planet.Model.Network.Protobuf.Action
{
    public class TeleportAction : ProtoAction
    {
        /// <summary>
        /// With no arguments no target is set at all. needsWritableChunk is sent only when given,
        /// while ignores_time_limit is always written.
        /// </summary>
        public TeleportAction(Vector2i? chunkPosition = null, bool? needsWritableChunk = null, bool ignoreTimeLimit = false)
        {
            var teleportAction = new pTeleportAction();
            if (chunkPosition != null)
            {
                teleportAction.target_chunk_position = new pChunkPosition { x = ((Vector2i)chunkPosition).X, z = ((Vector2i)chunkPosition).Z };
            }

            if (needsWritableChunk != null)
            {
                teleportAction.needs_writable_chunk = (bool)needsWritableChunk;
            }

            teleportAction.ignores_time_limit = ignoreTimeLimit;
            
            Msg.teleport_action = teleportAction;
        }

        public TeleportAction(long playerId, bool ignoreTimeLimit = false)
        {
            var teleportAction = new pTeleportAction { target_user_id = playerId };
            Msg.teleport_action = teleportAction;
            // Assigning after the message is stored in Msg still takes effect, because the same
            // object is being changed.
            teleportAction.ignores_time_limit = ignoreTimeLimit;
        }

        public TeleportAction(pDirection direction)
        {
            // The portal form leaves ignores_time_limit unset.
            var teleportAction = new pTeleportAction { portal_direction = direction };
            Msg.teleport_action = teleportAction;
        }

        public override pMessage.Type ProtoActionType { get { return pMessage.Type.TELEPORT_ACTION; } }
        protected override ProtoBuf.IExtensible ProtoMessage { get { return Msg.teleport_action; } }
        public override GameState RequiredGameState { get { return GameState.OnMap; } }
        public override bool Logging { get { return true; } }

        public override string ToString()
        {
            // The Specified flags tell whether these optional fields were assigned, since a
            // default id or direction cannot be told apart by its value.
            if (Msg.teleport_action.portal_directionSpecified)
            {
                return string.Format("{0} [direction={1}]", ProtoActionType, Msg.teleport_action.portal_direction);
            }

            if (Msg.teleport_action.target_user_idSpecified)
            {
                return string.Format("{0} [target_user_id={1}, ignore_tile_limit={2}]", ProtoActionType, Msg.teleport_action.target_user_id, Msg.teleport_action.ignores_time_limit);
            }

            if (Msg.teleport_action.target_chunk_position != null)
            {
                return string.Format("{0} [target_chunk_position={1}, ignore_tile_limit={2}]", ProtoActionType, new Vector2i(Msg.teleport_action.target_chunk_position.x, Msg.teleport_action.target_chunk_position.z), Msg.teleport_action.ignores_time_limit);
            }
            return string.Format("{0}", ProtoActionType);
        }
    }
}
