/*
 * Wraps damage dealt to an entity. It passes the entity id, the attacker id, whether the damage
 * was fatal and the damage type to ProcessEntityDamagedEvent.
 */
using System;
using Planet.Service.Network;
using ProtoBuf;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class EntityDamagedEvent : ProtoEvent
    {
        private readonly pEntityDamagedEvent _event;

        public EntityDamagedEvent(pMessage message)
            : base(message)
        {
            if (message.entity_damaged_event != null)
            {
                _event = message.entity_damaged_event;
            }
        }

        public override pMessage.Type EventType
        {
            get
            {
                return pMessage.Type.ENTITY_DAMAGED_EVENT;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessEntityDamagedEvent(_event.entity_id, _event.attacker_id, _event.isFatal, _event.damage_type);
        }
    }
}
