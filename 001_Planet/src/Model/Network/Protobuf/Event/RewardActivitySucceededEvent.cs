/*
 * Wraps a REWARD_TASK_SUCCEEDED_EVENT message and forwards only its reward_coins amount to the
 * event service's reward handler. Logging stays off.
 */
using protocol;
using Planet.Service.Network;
using Planet.Enums.Thread;

namespace Planet.Model.Network.Protobuf.Event
{
	internal class RewardActivitySucceededEvent : ProtoEvent
	{
		readonly pRewardTaskSucceededEvent _event = null;

		public RewardActivitySucceededEvent(pMessage message)
			: base(message)
		{
			// Assigned only when reward_task_succeeded_event is present; otherwise _event stays
			// null.
			if (null != message.reward_task_succeeded_event)
			{
				_event = message.reward_task_succeeded_event;
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.REWARD_TASK_SUCCEEDED_EVENT;
			}
		}

		public override void ProcessEvent(IProcessEventService processEventService)
		{
			processEventService.ProcessRewardActivitySucceededEvent (_event.reward_coins);
		}
	}
}
