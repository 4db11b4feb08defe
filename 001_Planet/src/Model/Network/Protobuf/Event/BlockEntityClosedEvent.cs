/*
 * Carries the server's notice that a block entity was closed. There is no payload, so ProcessEvent
 * only calls ProcessEntityClosedEvent, and the event is logged by its type name alone.
 */
using Planet.Enums.Thread;
using Planet.Service.Network;
using ProtoBuf;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class BlockEntityClosedEvent : ProtoEvent
    {
        public BlockEntityClosedEvent(pMessage message)
            : base(message)
        {}

        public override pMessage.Type EventType
        {
            get
            {
                return pMessage.Type.BLOCK_ENTITY_CLOSED_EVENT;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessEntityClosedEvent();
        }

        public override bool Logging
        {
            get
            {
                return true;
            }
        }

        public override string ToString()
        {
            return EventType.ToString();
        }
    }
}
