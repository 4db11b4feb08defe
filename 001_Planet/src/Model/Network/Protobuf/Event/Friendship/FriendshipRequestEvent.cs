/*
 * Reports an incoming friendship request and passes its source to ProcessFriendshipRequestEvent.
 */
using Planet.Service.Network;
using ProtoBuf;
using protocol;

namespace Planet.Model.Network.Protobuf.Event.Friendship
{
    class FriendshipRequestEvent : ProtoEvent
    {
        private readonly pFriendshipRequestEvent _event;
        
        public FriendshipRequestEvent(pMessage message) :
            base(message)
        {
            // The sub-message is read once into a local and kept only if present; ProcessEvent
            // reads source from it.
            pFriendshipRequestEvent @event = message.friendship_request_event;
            if (@event != null)
            {
                _event = @event;
            }
        }
        
        public override pMessage.Type EventType
        {
            get { return pMessage.Type.FRIENDSHIP_REQUEST_EVENT; }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessFriendshipRequestEvent(_event.source);
        }
    }
}
