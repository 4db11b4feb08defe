/*
 * Wraps a PURCHASE_FAILED_EVENT message without reading a payload and passes the wrapper to the
 * event service. Logging is off, and priority is the base default.
 */
using protocol;
using Planet.Service.Network;
using Planet.Enums.Thread;

namespace Planet.Model.Network.Protobuf.Event
{
	public class PurchaseFailedEvent : ProtoEvent
	{
		public PurchaseFailedEvent(pMessage message)
			: base(message)
		{
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.PURCHASE_FAILED_EVENT;
			}
		}

		public override void ProcessEvent(IProcessEventService processEventService)
		{
			processEventService.ProcessPurchaseFailedEvent (this);
		}
	}
}
