/*
 * Wraps a RENT_CHUNKS_SUCCEEDED_EVENT message without reading a payload and calls the event
 * service's rent-success handler with no arguments. Logging is off.
 */
using protocol;
using Planet.Service.Network;
using Planet.Enums.Thread;

namespace Planet.Model.Network.Protobuf.Event
{
	public class RentChunksSucceededEvent : ProtoEvent
	{
		public RentChunksSucceededEvent(pMessage message)
			: base(message)
		{
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.RENT_CHUNKS_SUCCEEDED_EVENT;
			}
		}

		public override void ProcessEvent(IProcessEventService processEventService)
		{
			processEventService.ProcessRentChunksSucceededEvent ();
		}
	}
}
