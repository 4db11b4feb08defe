/*
 * Turns another player's movement message into one call to ProcessEnemyMoveEvent. The message is
 * the player_move_event sub-message, tagged PLAYER_MOVE_EVENT. The call passes the user id, the
 * position, the is_instant flag and the movement type.
 */
using Planet.Service.Network;
using Planet.Tools.Map;
using ProtoBuf;
using protocol;
using UnityEngine;

namespace Planet.Model.Network.Protobuf.Event
{
    class EnemyMoveEvent : ProtoEvent
    {
        private readonly pPlayerMoveEvent _event;
        
        public EnemyMoveEvent(pMessage message)
            : base(message)
        {
            if (message.player_move_event != null)
            {
                _event = message.player_move_event;
            }
        }

        public override pMessage.Type EventType
        {
            get
            {
                return pMessage.Type.PLAYER_MOVE_EVENT;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessEnemyMoveEvent(_event.user_id, _event.player_position, _event.is_instant, _event.type);
        }

        /// <summary>
        /// Highest priority ranks movement above the High priority used for chunk data.
        /// </summary>
        public override Planet.Enums.Thread.Priority EventPriority
        {
            get
            {
                return Planet.Enums.Thread.Priority.Highest;
            }
        }

        public override string ToString()
        {
            // Copies the chunk X/Z and the in-chunk X/Y/Z into Vector2i and Vector3, so the log
            // uses their formatting. This needs player_position to be present.
            return string.Format("{0}: [player_id:{1}; chunk_position:{2}; position_in_chunk:{3}; is_instant:{4}]",
                                 EventType,
                                 _event.user_id,
                                 new Vector2i(_event.player_position.chunk_position.x,
                                 _event.player_position.chunk_position.z),
                                 new Vector3(_event.player_position.x,
                                 _event.player_position.y,
                                 _event.player_position.z),
                                 _event.is_instant);
        }
    }
}
