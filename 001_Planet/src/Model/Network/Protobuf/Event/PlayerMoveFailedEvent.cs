/*
 * Wraps a PLAYER_MOVE_FAILED_EVENT message and hands the wrapper to the event service's
 * move-failure handler. Logging is on, and the text form shows the error code and the rollback
 * position converted to world coordinates with Chunk.ToWorldPosition.
 */
using protocol;
using Planet.Model.Map;
using Planet.Enums.Thread;
using Planet.Service.Network;

namespace Planet.Model.Network.Protobuf.Event
{
	public class PlayerMoveFailedEvent : ProtoEvent
	{
		private readonly pPlayerMoveFailedEvent _event;

		public PlayerMoveFailedEvent(pMessage message)
			: base(message)
		{
			// Assigned only when player_move_failed_event is present.
			if (message.player_move_failed_event != null)
			{
				_event = message.player_move_failed_event;
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.PLAYER_MOVE_FAILED_EVENT;
			}
		}

		public override bool Logging
		{
			get
			{
				return true;
			}
		}

		public override void ProcessEvent(IProcessEventService processEventService)
		{
			// The handler gets the wrapper, and the rollback position is reachable through
			// Message.
			processEventService.ProcessPlayerMoveFailedEvent (this);
		}

		public override string ToString()
		{
			return string.Format(
				"{0}: [error_code:{1}, rollback_position:{2}]",
				EventType,
				_event.error_code,
				Chunk.ToWorldPosition(_event.rollback_position)
				);
		}
	}
}
