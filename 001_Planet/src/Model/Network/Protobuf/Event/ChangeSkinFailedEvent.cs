/*
 * Wraps a failed skin change. ProcessEvent passes the event object itself to the service, and the
 * logged text carries the error code.
 */
using System;
using Planet.Service.Network;
using ProtoBuf;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class ChangeSkinFailedEvent : ProtoEvent
    {
        private readonly pChangeSkinFailedEvent _event;

        public ChangeSkinFailedEvent(pMessage message)
            : base(message)
        {
            // The sub-message is kept only when present; ToString reads error_code from it.
            if (message.change_skin_failed_event != null)
            {
                _event = message.change_skin_failed_event;
            }
        }

        public override pMessage.Type EventType
        {
            get
            {
                return pMessage.Type.CHANGE_SKIN_FAILED_EVENT;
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
            processEventService.ProcessChangeSkinFailedEvent(this);
        }

        public override string ToString()
        {
            return String.Format("{0}: [error_code:{1}]", EventType, _event.error_code);
        }
    }
}
