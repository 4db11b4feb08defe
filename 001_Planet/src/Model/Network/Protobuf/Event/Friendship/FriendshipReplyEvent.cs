/*
 * Reports the answer to a friendship request: the source and its is_accepted flag go to
 * ProcessFriendshipReplyEvent.
 */
using Planet.Service.Network;
using ProtoBuf;
using protocol;

namespace Planet.Model.Network.Protobuf.Event.Friendship
{
    class FriendshipReplyEvent : ProtoEvent
    {
        private readonly pFriendshipReplyEvent _event;
        
        public FriendshipReplyEvent(pMessage message) :
            base(message)
        {
            // The sub-message is read once into a local and kept only if present; ProcessEvent
            // reads it.
            pFriendshipReplyEvent @event = message.friendship_reply_event;
            if (@event != null)
            {
                _event = @event;
            }
        }
        public override pMessage.Type EventType
        {
            get { return pMessage.Type.FRIENDSHIP_REPLY_EVENT; }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessFriendshipReplyEvent(_event.source, _event.is_accepted);
        }
    }
}
