/*
 * Reports a change to a friend and passes the source and its is_online flag to
 * ProcessFriendUpdatedEvent.
 */
using Planet.Service.Network;
using ProtoBuf;
using protocol;

namespace Planet.Model.Network.Protobuf.Event.Friendship
{
    class FriendUpdatedEvent : ProtoEvent
    {
        private readonly pFriendUpdatedEvent _event;
        
        public FriendUpdatedEvent(pMessage message) :
            base(message)
        {
            // The sub-message is read once into a local and kept only if present; ProcessEvent
            // reads it.
            pFriendUpdatedEvent @event = message.friend_updated_event;
            if (@event != null)
            {
                _event = @event;
            }
        }
        public override pMessage.Type EventType
        {
            get { return pMessage.Type.FRIEND_UPDATED_EVENT; }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessFriendUpdatedEvent(_event.source, _event.is_online);
        }
    }
}
