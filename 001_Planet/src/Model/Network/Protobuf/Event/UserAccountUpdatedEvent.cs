/*
 * Wraps an incoming pMessage that carries a user-account update and, when processed, hands its
 * account info to the event service; Logging returns true for this type.
 */
using Planet.Model.Network.Protobuf;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    class UserAccountUpdatedEvent : ProtoEvent
    {
        private readonly pUserAccountUpdatedEvent _event;

        public UserAccountUpdatedEvent(pMessage message)
            : base(message)
        {
            // The payload is stored only when the message has one, so _event stays null otherwise.
            if (message.user_account_updated_event != null)
            {
                _event = message.user_account_updated_event;
            }
        }

        public override pMessage.Type EventType
        {
            get { return pMessage.Type.USER_ACCOUNT_UPDATED_EVENT; }
        }

        public override bool Logging
        {
            get { return true; }
        }

        /// <summary>
        /// Only user_account_info is forwarded; the rest of the payload is not read here.
        /// </summary>
        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessUserAccountUpdatedEvent(_event.user_account_info);
        }

    }
}
