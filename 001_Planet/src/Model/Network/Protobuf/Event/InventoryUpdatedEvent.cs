/*
 * Wraps a change to one inventory slot. It passes the slot, its new item stack and the
 * breaking_happened flag to ProcessInventoryUpdatedEvent.
 */
using System;
using Planet.Service.Network;
using Planet.Model.Map;
using ProtoBuf;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class InventoryUpdatedEvent : ProtoEvent
    {
        private readonly pInventoryUpdatedEvent _event;

        public InventoryUpdatedEvent(pMessage message)
            : base(message)
        {
            if (message.inventory_updated_event != null)
            {
                _event = message.inventory_updated_event;
            }
                
        }

        public override pMessage.Type EventType
        {
            get { return pMessage.Type.INVENTORY_UPDATED_EVENT; }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessInventoryUpdatedEvent(_event.slot, _event.item_stack, _event.breaking_happened);
        }
    }
}
