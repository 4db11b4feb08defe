/*
 * Wraps the server's confirmation that the map was joined. The player info and the server tick go
 * to ProcessJoinMapSucceeded, and the event is logged.
 */
using Planet.Model.Map;
using Planet.Service.Network;
using ProtoBuf;
using protocol;
using System;

namespace Planet.Model.Network.Protobuf.Event
{
    public class JoinMapSucceeded : ProtoEvent
    {
        private readonly pJoinMapSucceededEvent _event;

        public JoinMapSucceeded(pMessage message)
            : base(message)
        {
            // The sub-message is kept only when present; both ProcessEvent and ToString read it.
            if (message.join_map_succeeded_event != null)
            {
                _event = message.join_map_succeeded_event;
            }
        }

        public override pMessage.Type EventType
        {
            get
            {
                return pMessage.Type.JOIN_MAP_SUCCEEDED_EVENT;
            }
        }

        public override bool Logging
        {
            get
            {
                return true;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessJoinMapSucceeded(_event.player_info, _event.tick);
        }

        public override string ToString()
        {
            // Converts the player's protocol position with Chunk.ToWorldPosition so the log shows
            // a world position; this needs player_info to be present.
            return String.Format("{0}: [player_position:{1}, tick:{2}]",
                                 EventType,
                                 Chunk.ToWorldPosition(_event.player_info.position),
                                 _event.tick);
        }
    }
}
