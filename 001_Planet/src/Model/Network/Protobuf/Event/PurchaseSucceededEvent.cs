/*
 * Wraps a PURCHASE_SUCCEEDED_EVENT message and forwards its receipt and product_id to the event
 * service's purchase handler. Logging is off.
 */
using protocol;
using UnityEngine.Purchasing;
using Planet.Service.Network;
using Planet.Enums.Thread;

namespace Planet.Model.Network.Protobuf.Event
{
	internal class PurchaseSucceededEvent : ProtoEvent
	{
		private readonly pPurchaseSucceededEvent _event;

		public PurchaseSucceededEvent(pMessage message)
			: base(message)
		{
			// Assigned only when purchase_succeeded_event is present; otherwise _event stays null.
			if (message.purchase_succeeded_event != null)
			{
				_event = message.purchase_succeeded_event;
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.PURCHASE_SUCCEEDED_EVENT;
			}
		}

		public override void ProcessEvent(IProcessEventService processEventService)
		{
			processEventService.ProcessPurchaseSucceededEvent (_event.receipt, _event.product_id);
		}
	}
}
