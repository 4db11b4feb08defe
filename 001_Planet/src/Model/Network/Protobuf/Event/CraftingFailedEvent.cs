/*
 * Wraps a crafting failure. ProcessEvent passes the event object to the service, and the logged
 * text shows the error code from crafting_failed_event.
 */
using System;
using Planet.Service.Network;
using ProtoBuf;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class CraftingFailedEvent : ProtoEvent
    {
        private readonly pCraftingFailedEvent _event;
    
        public CraftingFailedEvent (pMessage message)
            :base(message)
        {
            // The sub-message is kept only when present; ToString reads error_code from it.
            if (message.crafting_failed_event != null)
            {
                _event = message.crafting_failed_event;
            }
        }

        public override pMessage.Type EventType
        {
            get { return pMessage.Type.CRAFTING_FAILED_EVENT; }
        }

        public override bool Logging
        {
            get
            {
                return true;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessCraftingFailedEvent(this);
        }

        public override string ToString()
        {
            return string.Format("{0}: [error_code:{1}]", EventType, _event.error_code);
        }
    }
}
