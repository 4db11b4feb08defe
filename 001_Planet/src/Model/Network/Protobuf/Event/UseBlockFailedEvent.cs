/*
 * Wraps a USE_BLOCK_FAILED_EVENT message and passes the wrapper to the event service's use-block
 * failure handler. Logging is on, and ToString reports the error code.
 */
using protocol;
using Planet.Service.Network;
using Planet.Enums.Thread;

namespace Planet.Model.Network.Protobuf.Event
{
	public class UseBlockFailedEvent : ProtoEvent
	{
		readonly pUseBlockFailedEvent _event;

		public UseBlockFailedEvent(pMessage message)
			: base(message)
		{
			// Assigned only when use_block_failed_event is present; otherwise _event stays null.
			if (message.use_block_failed_event != null)
			{
				_event = message.use_block_failed_event;
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.USE_BLOCK_FAILED_EVENT;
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
			processEventService.ProcessUseBlockFailedEvent(this);
		}

		public override string ToString()
		{
			// Log text, for example "USE_BLOCK_FAILED_EVENT: [error_code:3]".
			return string.Format(
				"{0}: [error_code:{1}]",
				EventType,
				_event.error_code
				);
		}
	}
}
