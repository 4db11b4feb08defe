/*
 * Wraps a NOTIFICATION_MESSAGE_EVENT message and forwards only its message text to the event
 * service. Logging is on, and ToString prints the same text.
 */
using protocol;
using Planet.Enums.Thread;
using Planet.Service.Network;

namespace Planet.Model.Network.Protobuf.Event
{
	internal class NotificationMessageEvent : ProtoEvent
	{
		private readonly pNotificationMessageEvent _event;

		public NotificationMessageEvent(pMessage message)
			: base(message)
		{
			// Assigned only when notification_message_event is present.
			if (message.notification_message_event != null)
			{
				_event = message.notification_message_event;
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.NOTIFICATION_MESSAGE_EVENT;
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
			processEventService.ProcessNotificationMessageEvent (_event.message);
		}

		public override string ToString()
		{
			// A payload text of "hello" gives "NOTIFICATION_MESSAGE_EVENT: [message: hello]".
			return string.Format(
				"{0}: [message: {1}]",
				EventType,
				_event.message
				);
		}
	}
}
