/*
 * Wraps an UNSUBSCRIBE_CHUNKS_FAILED_EVENT message and passes the wrapper to the event service's
 * unsubscribe-failure handler. Logging is on, and ToString reports the error code.
 */
using protocol;
using Planet.Service.Network;
using Planet.Enums.Thread;

namespace Planet.Model.Network.Protobuf.Event
{
	public class UnsubscribeChunksFailedEvent : ProtoEvent
	{
		readonly pUnsubscribeChunksFailedEvent _event = null;

		public UnsubscribeChunksFailedEvent(pMessage message)
			: base(message)
		{
			// Assigned only when unsubscribe_chunks_failed_event is present; otherwise the null
			// initializer stands.
			if (null != message.unsubscribe_chunks_failed_event)
			{
				_event = message.unsubscribe_chunks_failed_event;
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.UNSUBSCRIBE_CHUNKS_FAILED_EVENT;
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
            // The handler receives this wrapper rather than only the payload.
            processEventService.ProcessUnsubscribeChunksFailedEvent(this);
		}

		public override string ToString()
		{
			// Log text, for example "UNSUBSCRIBE_CHUNKS_FAILED_EVENT: [error_code:1]".
			return string.Format(
				"{0}: [error_code:{1}]",
				EventType,
				_event.error_code
				);
		}
	}
}
