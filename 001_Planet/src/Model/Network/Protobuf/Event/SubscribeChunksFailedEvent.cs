/*
 * Wraps a SUBSCRIBE_CHUNKS_FAILED_EVENT message and passes the wrapper to the event service's
 * subscription-failure handler. Logging is on, and ToString reports the error code.
 */
using protocol;
using Planet.Service.Network;
using Planet.Enums.Thread;

namespace Planet.Model.Network.Protobuf.Event
{
	public class SubscribeChunksFailedEvent : ProtoEvent
	{
		private readonly pSubscribeChunksFailedEvent _event;

		public SubscribeChunksFailedEvent(pMessage message)
			: base(message)
		{
			// Assigned only when subscribe_chunks_failed_event is present; otherwise _event stays
			// null.
			if (message.subscribe_chunks_failed_event != null)
			{
				_event = message.subscribe_chunks_failed_event;
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.SUBSCRIBE_CHUNKS_FAILED_EVENT;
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
			// The handler receives this wrapper, so the base Message is available to it.
			processEventService.ProcessSubscribeChunksFailedEvent (this);
		}

		public override string ToString()
		{
			// Log text, for example "SUBSCRIBE_CHUNKS_FAILED_EVENT: [error_code:5]".
			return string.Format(
				"{0}: [error_code:{1}]",
				EventType,
				_event.error_code
				);
		}
	}
}
