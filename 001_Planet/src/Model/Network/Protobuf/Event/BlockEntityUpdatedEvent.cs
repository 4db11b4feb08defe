/*
 * Wraps the server's notice that a block entity changed and passes its entity payload to
 * ProcessBlockEntityUpdatedEvent. It overrides neither Logging nor ToString.
 */
using System;
using Planet.Service.Network;
using ProtoBuf;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class BlockEntityUpdatedEvent : ProtoEvent
    {
        private readonly pBlockEntityUpdatedEvent _event;

        public BlockEntityUpdatedEvent(pMessage message)
            : base(message)
        {
            if (message.block_entity_updated_event != null)
            {
                _event = message.block_entity_updated_event;
            }
        }

        public override pMessage.Type EventType
        {
            get
            {
                return pMessage.Type.BLOCK_ENTITY_UPDATED_EVENT;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessBlockEntityUpdatedEvent(_event.entity);
        }
    }
}
