/*
 * Reports that a friendship was cancelled and passes the source to
 * ProcessFriendshipCancelledEvent.
 */
using Planet.Service.Network;
using ProtoBuf;
using protocol;

namespace Planet.Model.Network.Protobuf.Event.Friendship
{
    class FriendshipCancelledEvent : ProtoEvent
    {
        private readonly pFriendshipCancelledEvent _event;
        
        public FriendshipCancelledEvent(pMessage message) :
            base(message)
        {
            // The sub-message is read once into a local and kept only if present; ProcessEvent
            // reads source from it.
            pFriendshipCancelledEvent @event = message.friendship_cancelled_event;
            if (@event != null)
            {
                _event = @event;
            }
        }
        public override pMessage.Type EventType
        {
            get { return pMessage.Type.FRIENDSHIP_CANCELLED_EVENT; }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessFriendshipCancelledEvent(_event.source);
        }
    }
}
