/*
 * Wraps a MOVE_INVENTORY_ITEM_FAILED_EVENT message and passes the whole wrapper to the event
 * service's failure handler. Logging is on, and ToString reports the error code.
 */
using System;

using protocol;
using Planet.Service.Network;
using Planet.Enums.Thread;

namespace Planet.Model.Network.Protobuf.Event
{
	public class MoveInventoryItemFailedEvent : ProtoEvent
	{
		/// <summary>
		/// Holds the failure payload. It stays null when the message has no
		/// move_inventory_item_failed_event, and ToString reads its error_code.
		/// </summary>
		private readonly pMoveInventoryItemFailedEvent _event;

		public MoveInventoryItemFailedEvent(pMessage message) : base(message)
		{
			if (null != message.move_inventory_item_failed_event)
			{
				_event = message.move_inventory_item_failed_event;
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.MOVE_INVENTORY_ITEM_FAILED_EVENT;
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
			// The handler receives this wrapper, so it can reach the base Message and not just the
			// payload.
			processEventService.ProcessMoveInventoryItemFailedEvent (this);
		}

		public override string ToString()
		{
			// Log text, for example "MOVE_INVENTORY_ITEM_FAILED_EVENT: [error_code:2]".
			return string.Format(
				"{0}: [error_code:{1}]",
				EventType,
				_event.error_code
				);
		}
	}
}
