/*
 * Wraps a MAP_REJOINED_EVENT message and unpacks its payload into three arguments for the event
 * service: the player info, the subscribed chunks and the server tick. Logging is on.
 */
using protocol;
using Planet.Enums.Thread;
using Planet.Service.Network;

namespace Planet.Model.Network.Protobuf.Event
{
	internal class MapRejoinedEvent : ProtoEvent
	{
		private readonly pMapRejoinedEvent _event;

		public MapRejoinedEvent(pMessage message)
			: base(message)
		{
			// Assigned only when map_rejoined_event is present.
			if (message.map_rejoined_event != null)
			{
				_event = message.map_rejoined_event;
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.MAP_REJOINED_EVENT;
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
			processEventService.ProcessMapRejoinedEvent (
				_event.player_info,
				_event.subscribed_chunks,
				_event.tick
				);
		}
	}
}
