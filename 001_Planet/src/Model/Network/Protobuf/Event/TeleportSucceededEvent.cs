/*
 * Wraps a TELEPORT_SUCCEEDED_EVENT message and forwards the new player position to the event
 * service's teleport-success handler. Logging is on.
 */
using protocol;
using Planet.Tools.Map;
using Planet.Service.Network;
using Planet.Enums.Thread;

namespace Planet.Model.Network.Protobuf.Event
{
	internal class TeleportSucceededEvent : ProtoEvent
	{
		private readonly pTeleportSucceededEvent _event;

		public TeleportSucceededEvent(pMessage message)
			: base(message)
		{
			// Assigned only when teleport_succeeded_event is present.
			if (null != message.teleport_succeeded_event)
			{
				_event = message.teleport_succeeded_event;
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.TELEPORT_SUCCEEDED_EVENT;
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
			processEventService.ProcessTeleportSucceededEvent (_event.player_position);
		}

		public override string ToString()
		{
			// Unlike PositionChangedEvent, this prints only the chunk's x and z and leaves out the
			// position within the chunk; chunk (4, 9) prints as that pair.
			return string.Format(
				"{0}: [chunk_position: {1}]",
				EventType,
				new Vector2i(
					_event.player_position.chunk_position.x,
					_event.player_position.chunk_position.z
					)
				);
		}
	}
}
