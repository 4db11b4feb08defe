/*
 * Wraps a confirmed nickname change and passes only the new nickname string to the service. The
 * event is logged together with that nickname.
 */
using System;
using Planet.Service.Network;
using ProtoBuf;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class ChangeNicknameSucceededEvent : ProtoEvent
    {
        private readonly pChangeNicknameSucceededEvent _event;

        public ChangeNicknameSucceededEvent(pMessage message)
            : base(message)
        {
            // The sub-message is kept only when present; both ProcessEvent and ToString read
            // nickname from it.
            if (message.change_nickname_succeeded_event != null)
            {
                _event = message.change_nickname_succeeded_event;
            }
        }

        public override pMessage.Type EventType
        {
            get
            {
                return pMessage.Type.CHANGE_NICKNAME_SUCCEEDED_EVENT;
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
            processEventService.ProcessChangeNicknameSucceededEvent(_event.nickname);
        }

        public override string ToString()
        {
            return String.Format("{0}: [nickname:{1}]", EventType, _event.nickname);
        }
    }
}
