/*
 * Builds a join-map request in one of two forms: a flag asking to restore the last position, or an
 * explicit target chunk with restoring turned off. ToString tells the two forms apart by whether
 * chunk_position was set.
 */
using System;
using Planet.Enums;
using Planet.Tools.Map;
using protocol;

namespace Planet.Model.Network.Protobuf.Action
{
    internal class JoinMapAction : ProtoAction
    {
        public JoinMapAction(bool restoreLastPosition)
        {
            var msg = new pJoinMapAction { should_restore_last_position = restoreLastPosition };
            Msg.join_map_action = msg;
        }

        /// <summary>
        /// This form always sends should_restore_last_position as false together with the chunk
        /// coordinates.
        /// </summary>
        public JoinMapAction(Vector2i chunkPos)
        {
            var msg = new pJoinMapAction
            {
                should_restore_last_position = false,
                chunk_position = new pChunkPosition { x = chunkPos.X, z = chunkPos.Z }
            };
            Msg.join_map_action = msg;
        }

        public override pMessage.Type ProtoActionType { get { return pMessage.Type.JOIN_MAP_ACTION; } }
        protected override ProtoBuf.IExtensible ProtoMessage { get { return Msg.join_map_action; } }
        /// <summary>
        /// Unlike the in-map actions, it is tied to MainMenu, and Logging is turned on.
        /// </summary>
        public override GameState RequiredGameState { get { return GameState.MainMenu; } }
        public override bool Logging { get { return true; } }

        public override string ToString()
        {
            // The first constructor leaves chunk_position null, so it ends up in the second
            // format.
            if (Msg.join_map_action.chunk_position != null)
            {
                return string.Format(
                    "{0} [should_restore_last_position: {1}; chunk_position: {2}]", 
                    Msg.join_map_action, Msg.join_map_action.should_restore_last_position,
                    new Vector2i(Msg.join_map_action.chunk_position.x, Msg.join_map_action.chunk_position.z));
            }
            
            return string.Format(
                "{0} [should_restore_last_position: {1}; chunk_position: null]", 
                Msg.join_map_action, Msg.join_map_action.should_restore_last_position);
        }
    }
}
