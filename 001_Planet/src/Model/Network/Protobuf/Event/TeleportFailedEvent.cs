/*
 * Wraps a TELEPORT_FAILED_EVENT message and passes the wrapper to the event service's
 * teleport-failure handler. Logging is on, and ToString reports the error code.
 */
using protocol;
using Planet.Service.Network;
using Planet.Enums.Thread;

namespace Planet.Model.Network.Protobuf.Event
{
	public class TeleportFailedEvent : ProtoEvent
	{
		private readonly pTeleportFailedEvent _event;

		public TeleportFailedEvent(pMessage message)
			: base(message)
		{
			// Assigned only when teleport_failed_event is present; otherwise _event stays null.
			if (null != message.teleport_failed_event)
			{
				_event = message.teleport_failed_event;
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.TELEPORT_FAILED_EVENT;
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
			processEventService.ProcessTeleportFailedEvent (this);
		}

		public override string ToString()
		{
			// Log text, for example "TELEPORT_FAILED_EVENT: [error_code:2]".
			return string.Format(
				"{0}: [error_code:{1}]",
				EventType,
				_event.error_code
				);
		}
	}
}
