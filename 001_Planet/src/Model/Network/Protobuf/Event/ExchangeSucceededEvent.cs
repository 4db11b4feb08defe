/*
 * Wraps a successful exchange and passes only its exchange_id to the service.
 */
using Planet.Service.Network;
using ProtoBuf;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    class ExchangeSucceededEvent : ProtoEvent
    {
        private readonly pExchangeSucceededEvent _event;
        
        public ExchangeSucceededEvent(pMessage message)
            : base(message)
        {
            // The sub-message is kept only when present; ProcessEvent reads exchange_id from it.
            if (message.exchange_succeeded_event != null)
            {
                _event = message.exchange_succeeded_event;
            }
        }

        public override pMessage.Type EventType
        {
            get
            {
                return pMessage.Type.EXCHANGE_SUCCEEDED_EVENT;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessExchangeSucceededEvent(_event.exchange_id);
        }
    }
}
