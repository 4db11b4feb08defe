/*
 * Wraps an explosion reported by the server and forwards the whole pExplosionEvent to
 * ProcessExplosionEvent, which does all reading of its fields.
 */
using System;
using Planet.Service.Network;
using ProtoBuf;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class ExplosionEvent : ProtoEvent
    {
        private readonly pExplosionEvent _event;

        public ExplosionEvent(pMessage message)
            : base(message)
        {
            if (message.explosion_event != null)
            {
                _event = message.explosion_event;
            }
        }

        public override pMessage.Type EventType
        {
            get
            {
                return pMessage.Type.EXPLOSION_EVENT;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessExplosionEvent(_event);
        }
    }
}
