/*
 * Wraps the server's notice that a block entity was opened. It hands the block_entity payload to
 * the event service and logs that entity's type.
 */
using System;
using Planet.Service.Network;
using ProtoBuf;
using protocol;
using Planet.Model.Map;

namespace Planet.Model.Network.Protobuf.Event
{
    public class BlockEntityOpenedEvent : ProtoEvent
    {
        private readonly pBlockEntityOpenedEvent _event;
        
        public BlockEntityOpenedEvent(pMessage message)
            : base(message)
        {
            // The sub-message is copied only when present; ProcessEvent and ToString read
            // _event.block_entity and so need it set.
            if (message.block_entity_opened_event != null)
            {
                _event = message.block_entity_opened_event;
            }
        }

        public override pMessage.Type EventType
        {
            get
            {
                return pMessage.Type.BLOCK_ENTITY_OPENED_EVENT;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessBlockEntityOpenedEvent(_event.block_entity);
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
            return String.Format("{0}: [type: {1}]", EventType, _event.block_entity.type);
        }
    }
}
