/*
 * Translates another user's hand gesture into a client ActionType and calls ProcessHandEvent with
 * it and the user id. For item changes the call also carries the new item's type and metadata. The
 * event runs at Normal priority.
 */
using Planet.Service.Network;
using ProtoBuf;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    class HandEvent : ProtoEvent
    {
        private readonly pHandEvent _event;
        
        public HandEvent(pMessage message)
            : base(message)
        {
            if (message.hand_event != null)
            {
                _event = message.hand_event;
            }
        }

        public override Enums.Thread.Priority EventPriority
        {
            get
            {
                return Enums.Thread.Priority.Normal;
            }
        }

        public override pMessage.Type EventType
        {
            get { return pMessage.Type.HAND_EVENT; }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            var actionType = GetActionType(_event.gesture);
            // Item type and metadata are sent only for ChangeItem with an item present; otherwise
            // -1 and 0 are passed. Example: START_DIGGING gives HoldStart, -1 and 0, while
            // CHANGE_ITEM without an item gives ChangeItem, -1 and 0.
            processEventService.ProcessHandEvent(_event.user_id,
                                                 actionType,
                                                 actionType == Enums.ActionType.ChangeItem && _event.item != null
                                                    ? _event.item.type
                                                    : -1,
                                                 actionType == Enums.ActionType.ChangeItem && _event.item != null
                                                    ? (short)_event.item.metadata
                                                    : (short)0);
        }

        /// <summary>
        /// Maps each listed gesture to one action; any other gesture value falls back to Click, the
        /// same result as ONE_TIME_SHAKE.
        /// </summary>
        private static Enums.ActionType GetActionType(HandGesture gesture)
        {
            switch (gesture)
            {
                case HandGesture.ONE_TIME_SHAKE:
                    return Enums.ActionType.Click;

                case HandGesture.START_DIGGING:
                    return Enums.ActionType.HoldStart;

                case HandGesture.FINISH_DIGGING:
                    return Enums.ActionType.HoldFinish;

                case HandGesture.CHANGE_ITEM:
                    return Enums.ActionType.ChangeItem;

                case HandGesture.START_AIMING:
                    return Enums.ActionType.StartAiming;

                case HandGesture.STOP_AIMING:
                    return Enums.ActionType.StopAiming;

                case HandGesture.EAT:
                    return Enums.ActionType.Eat;
            }

            return Enums.ActionType.Click;
        }
    }
}
