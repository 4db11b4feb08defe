/*
 * Wraps a bonus grant from the server and forwards the whole pBonusGrantedEvent to the event
 * service, not only selected fields.
 */
using System;
using Planet.Service.Network;
using ProtoBuf;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    class BonusGrantedEvent : ProtoEvent
    {
        private readonly pBonusGrantedEvent _event;

        public BonusGrantedEvent(pMessage message)
            :base(message)
        {
            if (message.bonus_granted_event != null)
            {
                _event = message.bonus_granted_event;
            }
        }

        public override pMessage.Type EventType
        {
            get
            {
                return pMessage.Type.BONUS_GRANTED_EVENT;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessBonusGrantedEvent(_event);
        }

        public override string ToString()
        {
            // Logs the bonus type and amount; unlike most events here, the text does not start
            // with EventType.
            return String.Format("BonusGrantedEvent. type: {0}; ammount: {1}",
                                 _event.type,
                                 _event.amount);
        }
    }
}
