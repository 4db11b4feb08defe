/*
 * Wraps a CHAT_EVENT message and passes the sender's user_id, the message text and its language to
 * the event service's chat handler.
 */
using protocol;
using Planet.Enums.Thread;
using Planet.Service.Network;

namespace Planet.Model.Network.Protobuf.Event
{
	internal class ProtoChatEvent : ProtoEvent
	{
		readonly pChatEvent _event;

		public ProtoChatEvent (pMessage message) :
			base (message)
		{
			// Assigned only when chat_event is present; otherwise _event stays null.
			if (message.chat_event != null) {
				_event = message.chat_event;
			}
		}

		public override pMessage.Type EventType {
			get {
				return pMessage.Type.CHAT_EVENT;
			}
		}

		public override void ProcessEvent (IProcessEventService processEventService)
		{
			processEventService.ProcessProtoChatEvent (
				_event.user_id,
				_event.message,
				_event.language
				);
		}
	}
}
