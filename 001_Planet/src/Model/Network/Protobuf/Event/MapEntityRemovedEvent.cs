/*
 * Wraps a MAP_ENTITY_REMOVED_EVENT message and routes it to one of two event service handlers,
 * depending on the payload's consumer_id.
 */
using protocol;
using Planet.Service.Network;
using Planet.Enums.Thread;

namespace Planet.Model.Network.Protobuf.Event
{
	public class MapEntityRemovedEvent : ProtoEvent
	{
		readonly pMapEntityRemovedEvent _event;

		public MapEntityRemovedEvent(pMessage message)
			: base(message)
		{
			if (message.map_entity_removed_event != null)
			{
				_event = message.map_entity_removed_event;
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.MAP_ENTITY_REMOVED_EVENT;
			}
		}

		public override void ProcessEvent(IProcessEventService processEventService)
		{
			// A nonzero consumer_id selects the picked-up handler. For example, id 42 with
			// consumer_id 7 calls ProcessItemPickedUpEvent(42, 7), while consumer_id 0 calls
			// ProcessMapEntityRemovedEvent(42).
			if (_event.consumer_id != 0)
			{
				processEventService.ProcessItemPickedUpEvent(_event.id, _event.consumer_id);
			}
			else {
				processEventService.ProcessMapEntityRemovedEvent(_event.id);
			}
		}

		public override string ToString()
		{
			// consumer_id is printed under the label player_id.
			return "MapEntityRemovedEvent id: " + _event.id + "; player_id: " + _event.consumer_id;
		}
	}
}
