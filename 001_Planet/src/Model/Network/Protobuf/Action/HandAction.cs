/*
 * Builds a hand-gesture message from a client ActionType and stores it as hand_action in the
 * inherited Msg. The gesture always comes from GetGesture. Only ChangeItem also fills an item,
 * either as an inventory slot or as an item type with metadata, and ToString reports whichever of
 * the two forms was set.
 */
using System;
using Planet.Enums;
using protocol;

namespace Planet.Model.Network.Protobuf.Action
{
    internal class HandAction : ProtoAction
    {
        public HandAction(ActionType actionType, int itemId, int metadata = -1)
        {
            var msg = new pHandAction { gesture = GetGesture(actionType) };

            if (actionType.Equals(ActionType.ChangeItem))
            {
                // A metadata of -1, the default, means itemId is a slot index sent as item_slot.
                // Any other value sends a pItem instead: itemId 5 with metadata 2 gives item {type
                // 5, metadata 2} and no slot.
                if (metadata == -1)
                {
                    msg.item_slot = itemId;
                }
                else
                {
                    msg.item = new pItem() { type = itemId, metadata = metadata };
                }
            }

            Msg.hand_action = msg;
        }

        public override pMessage.Type ProtoActionType { get { return pMessage.Type.HAND_ACTION; } }
        protected override ProtoBuf.IExtensible ProtoMessage { get { return Msg.hand_action; } }
        public override GameState RequiredGameState { get { return GameState.OnMap; } }

        public override string ToString()
        {
            // item is non-null only for a ChangeItem built with metadata, so every other action
            // takes this branch and prints item_slot.
            if (Msg.hand_action.item == null)
            {
                return string.Format("{0}: [gesture:{1}, item_slot:{2}]", ProtoActionType, Msg.hand_action.gesture, Msg.hand_action.item_slot);
            }
            else
            {
                return string.Format("{0}: [gesture:{1}, item:{2}, metadata:{3}]", ProtoActionType, Msg.hand_action.gesture, Msg.hand_action.item.type, Msg.hand_action.item.metadata);
            }
        }

        /// <summary>
        /// Maps a client action to its wire gesture. A click is a one-time shake and holding digs.
        /// StartAiming and StopAiming keep their names.
        /// </summary>
        private HandGesture GetGesture(ActionType actionType)
        {
            switch (actionType)
            {
                case ActionType.Click:
                    return HandGesture.ONE_TIME_SHAKE;
                case ActionType.HoldStart:
                    return HandGesture.START_DIGGING;
                case ActionType.HoldFinish:
                    return HandGesture.FINISH_DIGGING;
                case ActionType.ChangeItem:
                    return HandGesture.CHANGE_ITEM;
                case ActionType.StartAiming:
                    return HandGesture.START_AIMING;
                case ActionType.StopAiming:
                    return HandGesture.STOP_AIMING;
                case ActionType.Eat:
                    return HandGesture.EAT;
            }

            // Any ActionType not listed above falls back to a one-time shake rather than failing.
            return HandGesture.ONE_TIME_SHAKE;
        }
    }
}
