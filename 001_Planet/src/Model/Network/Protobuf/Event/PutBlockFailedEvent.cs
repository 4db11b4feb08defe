/*
 * Wraps a PUT_BLOCK_FAILED_EVENT message and passes the wrapper to the event service's put-block
 * failure handler. Logging is on, and the text form reports the error code.
 */
using protocol;
using Planet.Service.Network;
using Planet.Enums.Thread;

namespace Planet.Model.Network.Protobuf.Event
{
	public class PutBlockFailedEvent : ProtoEvent
	{
		readonly pPutBlockFailedEvent _event;
		public PutBlockFailedEvent(pMessage message)
			: base(message)
		{
			// Assigned only when put_block_failed_event is present; otherwise _event stays null.
			if (message.put_block_failed_event != null)
			{
				_event = message.put_block_failed_event;
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.PUT_BLOCK_FAILED_EVENT;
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
			// The handler receives this wrapper, not just the payload, so the base Message is
			// available to it.
			processEventService.ProcessPutBlockFailedEvent (this);
		}

		public override string ToString()
		{
			// Log text, for example "PUT_BLOCK_FAILED_EVENT: [error_code:4]".
			return string.Format(
				"{0}: [error_code:{1}]",
				EventType,
				_event.error_code
				);
		}
	}
}
