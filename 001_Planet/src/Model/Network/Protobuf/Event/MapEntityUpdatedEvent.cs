/*
 * Wraps a MAP_ENTITY_UPDATED_EVENT message, writes its own description to the Events log
 * component, and then hands the payload to the event service. Logging stays at the base default of
 * false, so this event is logged by the direct SLogger call in ProcessEvent instead.
 */
using protocol;
using Planet.Tools;
using Planet.Model.Map;
using Planet.Service.Network;
using Planet.Enums.Thread;

namespace Planet.Model.Network.Protobuf.Event
{
	public class MapEntityUpdatedEvent : ProtoEvent
	{
		readonly pMapEntityUpdatedEvent _event = null;

		public MapEntityUpdatedEvent(pMessage message)
			: base(message)
		{
			if (message.map_entity_updated_event != null)
			{
				_event = message.map_entity_updated_event;
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.MAP_ENTITY_UPDATED_EVENT;
			}
		}

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // The log line is built before the handler runs, so it shows the entity as it was
            // received.
            SLogger.Log(SLogger.LogComponents.Events, this.ToString());
			processEventService.ProcessMapEntityUpdatedEvent (_event);
        }

		public override string ToString()
		{
			// The position is converted with Chunk.ToWorldPosition. The last field only reports
			// whether item_entity is missing.
			return string.Format (
				"[MapEntityUpdatedEvent] entity_id: {0} type: {1} position: {2} source_entity_id: {3} _event.entity.item_entity is null: {4}", 
				_event.entity.entity_id, 
				_event.entity.type,  
				Chunk.ToWorldPosition(_event.entity.position), 
				_event.source_entity_id, 
				(null == _event.entity.item_entity)
				);
		}
	}
}
