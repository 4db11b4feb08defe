/*
 * Delivers a chat message from a friend, passing the sender's id and the text to
 * ProcessFriendChatEvent.
 */
using Planet.Service.Network;
using ProtoBuf;
using protocol;

namespace Planet.Model.Network.Protobuf.Event.Friendship
{
    class FriendChatEvent : ProtoEvent
    {
        private readonly pFriendChatEvent _event;
        
        public FriendChatEvent(pMessage message) :
            base(message)
        {
            // The sub-message is read once into a local and kept only if present; ProcessEvent
            // reads both of its fields.
            pFriendChatEvent @event = message.friend_chat_event;
            if (@event != null)
            {
                _event = @event;
            }
        }

        public override pMessage.Type EventType
        {
            get { return pMessage.Type.FRIEND_CHAT_EVENT; }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessFriendChatEvent(_event.source_user_id, _event.message);
        }
    }
}
