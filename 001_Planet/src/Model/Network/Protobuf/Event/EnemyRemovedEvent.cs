/*
 * Wraps the removal of another player and passes that player's id to ProcessEnemyRemovedEvent.
 */
using Planet.Service.Network;
using ProtoBuf;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    class EnemyRemovedEvent : ProtoEvent
    {
        private readonly pPlayerRemovedEvent _event;
        
        public EnemyRemovedEvent(pMessage message)
            : base(message)
        {
            if (message.player_removed_event != null)
            {
                _event = message.player_removed_event;
            }
        }

        public override pMessage.Type EventType
        {
            get { return pMessage.Type.PLAYER_REMOVED_EVENT; }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // The explicit cast narrows user_id to the int the service call takes.
            processEventService.ProcessEnemyRemovedEvent((int)_event.user_id);
        }
    }
}
