/*
 * Wraps a failed nickname change. ProcessEvent passes the event object itself to the service, and
 * the logged text carries the error code.
 */
using System;
using Planet.Service.Network;
using ProtoBuf;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class ChangeNicknameFailedEvent : ProtoEvent
    {
        private readonly pChangeNicknameFailedEvent _event;

        public ChangeNicknameFailedEvent(pMessage message)
            : base(message)
        {
            // The sub-message is kept only when present; ToString reads error_code from it.
            if (message.change_nickname_failed_event != null)
            {
                _event = message.change_nickname_failed_event;
            }
        }

        public override pMessage.Type EventType
        {
            get
            {
                return pMessage.Type.CHANGE_NICKNAME_FAILED_EVENT;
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
            processEventService.ProcessChangeNicknameFailedEvent(this);
        }

        public override string ToString()
        {
            return String.Format("{0}: [error_code:{1}]", EventType, _event.error_code);
        }
    }
}
