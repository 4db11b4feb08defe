/*
 * Wraps a RESTORE_USER_SESSION_SUCCEEDED_EVENT message and forwards the account info, the
 * is_on_map flag and the session secret to the event service. Logging is on.
 */
using protocol;
using Planet.Enums.Thread;
using Planet.Service.Network;

namespace Planet.Model.Network.Protobuf.Event
{
	internal class RestoreSessionSucceededEvent : ProtoEvent
	{
		private readonly pRestoreUserSessionSucceededEvent _event;

		public RestoreSessionSucceededEvent(pMessage message) : base(message)
		{
			// Assigned only when restore_user_session_succeeded_event is present.
			if (null != message.restore_user_session_succeeded_event)
			{
				_event = message.restore_user_session_succeeded_event;
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.RESTORE_USER_SESSION_SUCCEEDED_EVENT;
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
			// All three values go to the handler. ToString prints only user_id and is_on_map, so
			// the session secret stays out of the log text.
			processEventService.ProcessRestoreSessionSucceededEvent(_event.user_account_info, _event.is_on_map,
					_event.session_secret);
		}
		
		public override string ToString()
		{
			return string.Format(
				"{0}: [user_id:{1}, is_on_map:{2}]",
				EventType,
				_event.user_account_info.user_id,
				_event.is_on_map
				);
		}
	}
}
