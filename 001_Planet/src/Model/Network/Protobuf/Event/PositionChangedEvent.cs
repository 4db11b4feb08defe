/*
 * Wraps a POSITION_CHANGED_EVENT message and forwards the player position to the event service at
 * High priority. For logs it formats that position as a chunk coordinate plus a position within
 * the chunk.
 */
using protocol;
using Planet.Tools.Map;
using Planet.Enums.Thread;
using Planet.Service.Network;
using UnityEngine;

namespace Planet.Model.Network.Protobuf.Event
{
	internal class PositionChangedEvent : ProtoEvent
	{
		private readonly pPositionChangedEvent _event;

		public PositionChangedEvent(pMessage message)
			: base(message)
		{
			if (message.position_changed_event != null)
			{
				_event = message.position_changed_event;
			}
		}

		public override Priority EventPriority
		{
			get
			{
				return Priority.High;
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.POSITION_CHANGED_EVENT;
			}
		}

		public override void ProcessEvent(IProcessEventService processEventService)
		{
			processEventService.ProcessPositionChangedEvent (_event.player_position);
		}

		public override string ToString()
		{
			// The chunk part keeps only x and z, as a Vector2i. The local part takes the payload's
			// own x, y and z as a Vector3, so chunk (3, -1) with local (1.5, 64, 2) prints those
			// two values side by side.
			return string.Format(
				"{0}: [chunk_position:{1}, local_position:{2}]",
				EventType,
				new Vector2i(
					_event.player_position.chunk_position.x,
					_event.player_position.chunk_position.z
					),
				new Vector3(
					_event.player_position.x,
					_event.player_position.y,
					_event.player_position.z
					)
				);
		}
	}
}
