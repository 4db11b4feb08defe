/*
 * Wraps a MAP_LEFT_EVENT message without reading any payload and triggers the event service's
 * map-left handler. Logging is on, and priority is the base main-thread default.
 */
using protocol;
using Planet.Enums.Thread;
using Planet.Service.Network;

namespace Planet.Model.Network.Protobuf.Event
{
	internal class MapLeftEvent : ProtoEvent
	{
		public MapLeftEvent(pMessage message)
			: base(message)
		{
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.MAP_LEFT_EVENT;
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
			processEventService.ProcessMapLeftEvent ();
		}
	}
}
