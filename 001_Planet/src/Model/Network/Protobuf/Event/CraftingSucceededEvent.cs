/*
 * Signals a successful craft with no payload; ProcessEvent calls the service's success handler
 * with no arguments.
 */
using Planet.Service.Network;
using System;
using ProtoBuf;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class CraftingSucceededEvent : ProtoEvent
    {
        public CraftingSucceededEvent(pMessage message)
            :base(message)
        {
        }

        public override pMessage.Type EventType
        {
            get { return pMessage.Type.CRAFTING_SUCCEEDED_EVENT; }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessCraftingSucceededEvent();
        }
    }
}
