/*
 * Wraps a PRODUCTS_UPDATED_EVENT message and forwards its products collection to the event
 * service. Logging is off, and priority is the base main-thread default.
 */
using protocol;
using Planet.Enums.Thread;
using Planet.Service.Network;

namespace Planet.Model.Network.Protobuf.Event
{
	internal class ProductsUpdatedEvent : ProtoEvent
	{
		private readonly pProductsUpdatedEvent _event;

		public ProductsUpdatedEvent(pMessage message)
			: base(message)
		{
			// Assigned only when products_updated_event is present.
			if (message.products_updated_event != null)
			{
				_event = message.products_updated_event;
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.PRODUCTS_UPDATED_EVENT;
			}
		}

		public override void ProcessEvent(IProcessEventService processEventService)
		{
			processEventService.ProcessProductsUpdatedEvent (_event.products);
		}
	}
}
