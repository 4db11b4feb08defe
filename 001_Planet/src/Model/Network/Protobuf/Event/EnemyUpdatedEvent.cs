/*
 * Converts another player's state update into an EnemyInfo. It then sends that info to the added
 * handler or the updated handler, chosen by is_new.
 */
using Planet.Model.Network.Multiplayer;
using Planet.Service.Network;
using ProtoBuf;
using protocol;
using UnityEngine;

namespace Planet.Model.Network.Protobuf.Event
{
    class EnemyUpdatedEvent : ProtoEvent
    {
        private readonly pPlayerUpdatedEvent _event;
        
        public EnemyUpdatedEvent(pMessage message)
            : base(message)
        {
            if (message.player_updated_event != null)
            {
                _event = message.player_updated_event;
            }
        }

        public override pMessage.Type EventType
        {
            get
            {
                return pMessage.Type.PLAYER_UPDATED_EVENT;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // The position starts empty and is filled only when player_position was sent. Its
            // rotation is the yaw field scaled by a fixed factor and applied about Y, with X and Z
            // left at zero.
            EnemyPosition position; 
            position = new EnemyPosition();
            if (_event.player_position != null)
            {
                position.Position = _event.player_position;
                position.Rotation = new Vector3(0,
                        _event.player_position.yaw * 1.4055399f, 0);
            }
            // A field the server did not mark as Specified becomes null, as does a field whose
            // sub-message is missing, so the handler can tell "not sent" from a real default such
            // as false or 0. Example: when is_aliveSpecified is false, Alive is null even though
            // is_alive reads false.
            EnemyInfo info = new EnemyInfo
            {
                Id = _event.user_id,
                Name = _event.player_nicknameSpecified ? _event.player_nickname : null,
                SkinId = _event.player_skinSpecified ? (int?)_event.player_skin : null,
                ItemId = _event.player_hand_item != null ? (int?)_event.player_hand_item.type : null,
                ItemMetadata = _event.player_hand_item != null ? (short?)_event.player_hand_item.metadata : null,
                Armor = _event.armor,
                MpPosition = position,
                Alive = _event.is_aliveSpecified ? (bool?)_event.is_alive : null,
                IsBurning = _event.is_burningSpecified ? (bool?)_event.is_burning: null,
                StatusEffectsList = _event.status_effects != null ? _event.status_effects.status_effects : null
            };
            // When is_new is set the info goes to the added handler, and otherwise to the updated
            // handler; the info is the same either way.
            if (_event.is_new)
                processEventService.ProcessEnemyAddedEvent(info);
            else
                processEventService.ProcessEnemyUpdatedEvent(info);
        }
    }
}
