/*
 * Wraps a PICK_ITEM_FAILED_EVENT message and passes the wrapper to the event service's pick-up
 * failure handler. Its text form names the entity id and the error code, and logging is left off.
 */
using protocol;
using Planet.Service.Network;
using Planet.Enums.Thread;

namespace Planet.Model.Network.Protobuf.Event
{
	public class PickItemFailedEvent : ProtoEvent
	{
		private readonly pPickItemFailedEvent _event;

		public PickItemFailedEvent(pMessage message)
			: base(message)
		{
			// Assigned only when pick_item_failed_event is present; otherwise _event stays null.
			if (message.pick_item_failed_event != null)
			{
				_event = message.pick_item_failed_event;
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.PICK_ITEM_FAILED_EVENT;
			}
		}

		public override void ProcessEvent(IProcessEventService processEventService)
		{
			processEventService.ProcessItemPickUpFailedEvent (this);
		}

		public override string ToString()
		{
			// Log text, for example "PICK_ITEM_FAILED_EVENT [id: 42, error: 1]".
			return string.Format(
				"{0} [id: {1}, error: {2}]",
				EventType,
				_event.entity_id,
				_event.error_code
				);
		}
	}
}
