/*
 * Wraps a RESTORE_USER_SESSION_FAILED_EVENT message and gives the wrapper to the event service's
 * restore-failure handler. Logging is on, and ToString reports the error code.
 */
using protocol;
using Planet.Service.Network;
using Planet.Enums.Thread;

namespace Planet.Model.Network.Protobuf.Event
{
	public class RestoreSessionFailedEvent : ProtoEvent
	{
		private readonly pRestoreUserSessionFailedEvent _event;

		public RestoreSessionFailedEvent(pMessage message) : base(message)
		{
			// Assigned only when restore_user_session_failed_event is present.
			if (null != message.restore_user_session_failed_event)
			{
				_event = message.restore_user_session_failed_event;
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.RESTORE_USER_SESSION_FAILED_EVENT;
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
			// The handler gets this wrapper, so it can reach the base Message as well as the
			// payload.
			processEventService.ProcessRestoreSessionFailedEvent(this);
		}
		
		public override string ToString()
		{
			// Log text, for example "RESTORE_USER_SESSION_FAILED_EVENT: [error_code:1]".
			return string.Format(
				"{0}: [error_code:{1}]",
				EventType,
				_event.error_code
				);
		}
	}
}
