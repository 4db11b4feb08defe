/*
 * Wraps an OPEN_BLOCK_ENTITY_FAILED_EVENT message without reading a payload and passes the wrapper
 * itself to the event service. It keeps the base defaults, so logging is off.
 */
using protocol;
using Planet.Service.Network;
using Planet.Enums.Thread;

namespace Planet.Model.Network.Protobuf.Event
{
	public class OpenBlockEntityFailedEvent : ProtoEvent
	{
		public OpenBlockEntityFailedEvent(pMessage message)
			: base(message)
		{
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.OPEN_BLOCK_ENTITY_FAILED_EVENT;
			}
		}

		public override void ProcessEvent(IProcessEventService processEventService)
		{
			processEventService.ProcessOpenBlockEntityFailedEvent (this);
		}
	}
}
