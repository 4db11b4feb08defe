/*
 * Wraps the result of a user search and passes its result field to ProcessFindUserSucceededEvent.
 */
using Planet.Service.Network;
using ProtoBuf;
using protocol;

namespace Planet.Model.Network.Protobuf.Event.Friendship
{
    class FindUserSucceededEvent : ProtoEvent
    {
        private readonly pFindUserSucceededEvent _event;

        public FindUserSucceededEvent(pMessage message) :
            base(message)
        {
            // The sub-message is read once into a local and kept only if present; ProcessEvent
            // reads result from it.
            pFindUserSucceededEvent @event = message.find_user_succeeded_event;
            if (@event != null)
            {
                _event = @event;
            }
        }

        public override pMessage.Type EventType
        {
            get { return pMessage.Type.FIND_USER_SUCCEEDED_EVENT; }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessFindUserSucceededEvent(_event.result);
        }
    }
}
