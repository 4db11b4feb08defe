/*
 * Wraps an UPDATE_TICK_EVENT message and forwards its tick value to the event service. Logging is
 * on, and the text form prints the tick, so tick 1200 gives "UPDATE_TICK_EVENT: [tick:1200]".
 */
using protocol;
using Planet.Service.Network;
using Planet.Enums.Thread;

namespace Planet.Model.Network.Protobuf.Event
{
	internal class UpdateTickEvent : ProtoEvent
	{
		readonly pUpdateTickEvent _event = null;

		public UpdateTickEvent(pMessage message)
			: base(message)
		{
			// Assigned only when update_tick_event is present.
			if (message.update_tick_event != null)
			{
				_event = message.update_tick_event;
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.UPDATE_TICK_EVENT;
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
			processEventService.ProcessUpdateTickEvent (_event.tick);
		}

		public override string ToString()
		{
			return string.Format(
				"{0}: [tick:{1}]",
				EventType,
				_event.tick
				);
		}

		/// <summary>
		/// Normal priority instead of the base MainThread default, the same as PingEvent.
		/// </summary>
		public override Priority EventPriority
		{
			get
			{
				return Priority.Normal;
			}
		}
	}
}
