/*
 * Wraps the friend list sent by the server and hands its approved and pending collections to the
 * service. The log line shows only how many entries each collection holds.
 */
using Planet.Service.Network;
using ProtoBuf;
using protocol;

namespace Planet.Model.Network.Protobuf.Event.Friendship
{
    class FriendListEvent : ProtoEvent
    {
        private readonly pFriendListEvent _event;
        
        public FriendListEvent(pMessage message) :
            base(message)
        {
            pFriendListEvent @event = message.friend_list_event;
            if (@event != null)
            {
                _event = @event;
            }
        }
        public override pMessage.Type EventType
        {
            get { return pMessage.Type.FRIEND_LIST_EVENT; }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessFriendListEvent(_event.approved, _event.pending);
        }

        public override string ToString()
        {
            // Only the sizes are logged, for example "...: [approved.Count:3] [pending.Count:1] ";
            // this needs the sub-message to be present.
            return string.Format("{0}: [approved.Count:{1}] [pending.Count:{2}] ",
                EventType, _event.approved.Count, _event.pending.Count);
        }
    }
}
