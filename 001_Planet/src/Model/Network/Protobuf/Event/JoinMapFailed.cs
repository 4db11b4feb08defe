/*
 * Wraps a failed attempt to join a map. ProcessEvent passes the event object itself to the
 * service, and the logged text carries the error code.
 */
using Planet.Service.Network;
using ProtoBuf;
using protocol;
using System;

namespace Planet.Model.Network.Protobuf.Event
{
    public class JoinMapFailed:ProtoEvent
    {
        private readonly pJoinMapFailedEvent _event;

        public JoinMapFailed(pMessage message)
            : base(message)
        {
            // The sub-message is kept only when present; ToString reads error_code from it.
            if (message.join_map_failed_event != null)
            {
                _event = message.join_map_failed_event;
            }
        }

        public override pMessage.Type EventType
        {
            get
            {
                return pMessage.Type.JOIN_MAP_FAILED_EVENT;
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
            processEventService.ProcessJoinMapFailed(this);
        }

        public override string ToString()
        {
            return String.Format("{0}: [error_code:{1}]", EventType, _event.error_code);
        }
    }
}
