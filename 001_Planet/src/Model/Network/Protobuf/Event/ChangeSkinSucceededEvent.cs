/*
 * Wraps a confirmed skin change and passes only the new skin value to the service. The event is
 * logged together with that skin.
 */
using System;
using Planet.Service.Network;
using ProtoBuf;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class ChangeSkinSucceededEvent : ProtoEvent
    {
        private readonly pChangeSkinSucceededEvent _event;

        public ChangeSkinSucceededEvent(pMessage message)
            : base(message)
        {
            // The sub-message is kept only when present; both ProcessEvent and ToString read skin
            // from it.
            if (message.change_skin_succeeded_event != null)
            {
                _event = message.change_skin_succeeded_event;
            }
        }

        public override pMessage.Type EventType
        {
            get
            {
                return pMessage.Type.CHANGE_SKIN_SUCCEEDED_EVENT;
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
            processEventService.ProcessChangeSkinSucceededEvent(_event.skin);
        }

        public override string ToString()
        {
            return String.Format("{0}: [skin:{1}]", EventType, _event.skin);
        }
    }
}
