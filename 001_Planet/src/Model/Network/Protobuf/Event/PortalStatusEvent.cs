/*
 * Wraps a PORTAL_STATUS_EVENT message and forwards a single flag, is_available, to the event
 * service. Logging and priority keep the base defaults.
 */
using protocol;
using Planet.Enums.Thread;
using Planet.Service.Network;

namespace Planet.Model.Network.Protobuf.Event
{
	internal class PortalStatusEvent : ProtoEvent
	{
		private readonly pPortalStatusEvent _event;

		public PortalStatusEvent(pMessage message)
			: base(message)
		{
			// Assigned only when portal_status_event is present; otherwise _event stays null.
			if (message.portal_status_event != null)
			{
				_event = message.portal_status_event;
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.PORTAL_STATUS_EVENT;
			}
		}

		public override void ProcessEvent(IProcessEventService processEventService)
		{
			processEventService.ProcessPortalStatusEvent (_event.is_available);
		}
	}
}
