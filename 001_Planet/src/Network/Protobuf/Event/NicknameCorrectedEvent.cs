/*
 * Wraps a NICKNAME_CORRECTED_EVENT message and forwards the old and new nickname values to the
 * event service. It sits in a different namespace from the other wrappers and imports ProtoEvent
 * from theirs.
 */
using protocol;
using Planet.Service.Network;
using Planet.Enums.Thread;
using Planet.Model.Network.Protobuf.Event;

namespace Planet.Network.Protobuf.Event
{
	internal class NicknameCorrectedEvent : ProtoEvent
	{
		private readonly pNicknameCorrectedEvent _event;

		public NicknameCorrectedEvent(pMessage message) : base(message)
		{
			// Assigned directly with no presence check, so a missing payload leaves _event null
			// here as well.
			_event = message.nickname_corrected_event;
		}

		/// <summary>
		/// Returns the same value as the base default.
		/// </summary>
		public override Priority EventPriority
		{
			get
			{
				return Priority.MainThread;
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.NICKNAME_CORRECTED_EVENT;
			}
		}

		public override void ProcessEvent(IProcessEventService processEventService)
		{
			processEventService.ProcessNicknameCorrectedEvent(_event.old_value, _event.new_value);
		}
	}
}
