/*
 * Asks for the reward of one pPayableTaskType, stored as reward_task_action. It is tied to both
 * MainMenu and OnMap through a bitwise OR of the states.
 */
using System;
using Planet.Enums;
using protocol;

namespace Planet.Model.Network.Protobuf.Action
{
    internal class RewardTaskAction : ProtoAction
    {
        public RewardTaskAction(pPayableTaskType type)
        {
            var msg = new pRewardTaskAction
            {
                task_type = type
            };

            Msg.reward_task_action = msg;
        }

        public override pMessage.Type ProtoActionType { get { return pMessage.Type.REWARD_TASK_ACTION; } }
        protected override ProtoBuf.IExtensible ProtoMessage { get { return Msg.reward_task_action; } }
        public override GameState RequiredGameState { get { return GameState.MainMenu | GameState.OnMap; } }
    }
}
