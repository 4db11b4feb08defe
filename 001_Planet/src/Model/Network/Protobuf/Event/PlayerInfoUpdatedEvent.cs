/*
 * Wraps a PLAYER_INFO_UPDATED_EVENT message and forwards only its player_info to the event
 * service. Logging stays off.
 */
using protocol;
using Planet.Enums.Thread;
using Planet.Service.Network;

namespace Planet.Model.Network.Protobuf.Event
{
	public class PlayerInfoUpdatedEvent : ProtoEvent
	{
		private readonly pPlayerInfoUpdatedEvent _event;

		public PlayerInfoUpdatedEvent(pMessage message) : base(message)
		{
			// Assigned only when player_info_updated_event is present.
			if (null != message.player_info_updated_event)
			{
				_event = message.player_info_updated_event;
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.PLAYER_INFO_UPDATED_EVENT;
			}
		}

		/// <summary>
		/// Raised to High instead of the base MainThread default, as PositionChangedEvent and
		/// PutBlockEvent also do.
		/// </summary>
		public override Priority EventPriority
		{
			get
			{
				return Priority.High;
			}
		}

		public override void ProcessEvent(IProcessEventService processEventService)
		{
			processEventService.ProcessUpdatePlayerInfoEvent (_event.player_info);
		}
	}
}
