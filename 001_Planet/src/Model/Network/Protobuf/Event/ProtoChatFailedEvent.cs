/*
 * Wraps a CHAT_FAILED_EVENT message without reading a payload and passes the wrapper to the event
 * service. Logging is off, and priority is the base default.
 */
using protocol;
using Planet.Service.Network;
using Planet.Enums.Thread;

namespace Planet.Model.Network.Protobuf.Event
{
	public class ProtoChatFailedEvent : ProtoEvent
	{
		public ProtoChatFailedEvent(pMessage message)
			: base(message)
		{
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.CHAT_FAILED_EVENT;
			}
		}

		public override void ProcessEvent(IProcessEventService processEventService)
		{
			processEventService.ProcessProtoChatFailedEvent (this);
		}
	}
}
