/*
 * Wraps a REMOTE_LOGOUT_EVENT message and forwards its reason to the event service's remote-logout
 * handler. Logging is on, and the text form shows the reason.
 */
using protocol;
using Planet.Enums.Thread;
using Planet.Service.Network;

namespace Planet.Model.Network.Protobuf.Event
{
	internal class RemoteLogoutEvent : ProtoEvent
	{
		private readonly pRemoteLogoutEvent _event;

		public RemoteLogoutEvent(pMessage message)
			: base(message)
		{
			// Assigned only when remote_logout_event is present; otherwise _event stays null.
			if (message.remote_logout_event != null)
			{
				_event = message.remote_logout_event;
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.REMOTE_LOGOUT_EVENT;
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
			processEventService.ProcessRemoteLogoutEvent (_event.reason);
		}

		public override string ToString()
		{
			// Log text, for example "REMOTE_LOGOUT_EVENT: reason:2".
			return string.Format(
				"{0}: reason:{1}",
				EventType,
				_event.reason
				);
		}
	}
}
