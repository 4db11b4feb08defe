/*
 * Signals a failed exchange with no payload; the event object itself goes to
 * ProcessExchangeFailedEvent.
 */
using System;
using Planet.Service.Network;
using ProtoBuf;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class ExchangeFailedEvent : ProtoEvent
    {
        public ExchangeFailedEvent(pMessage message) :
            base(message)
        {}
        
        public override pMessage.Type EventType
        {
            get { return pMessage.Type.EXCHANGE_FAILED_EVENT; }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessExchangeFailedEvent(this);
        }
    }
}
