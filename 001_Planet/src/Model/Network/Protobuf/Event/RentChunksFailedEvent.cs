/*
 * Wraps a RENT_CHUNKS_FAILED_EVENT message without reading a payload and passes the wrapper to the
 * event service. Logging is off.
 */
using protocol;
using Planet.Service.Network;
using Planet.Enums.Thread;

namespace Planet.Model.Network.Protobuf.Event
{
	public class RentChunksFailedEvent : ProtoEvent
	{
		public RentChunksFailedEvent(pMessage message)
			: base(message)
		{
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.RENT_CHUNKS_FAILED_EVENT;
			}
		}

		public override void ProcessEvent(IProcessEventService processEventService)
		{
			processEventService.ProcessRentChunksFailedEvent (this);
		}
	}
}
