/*
 * Wraps a PING_EVENT message and calls the event service's ping handler with no arguments.
 */
using protocol;
using Planet.Service.Network;
using Planet.Enums.Thread;

namespace Planet.Model.Network.Protobuf.Event
{
	internal class PingEvent : ProtoEvent
	{
		public PingEvent(pMessage message)
			: base(message)
		{
		}

		/// <summary>
		/// Lowers priority from the base default of MainThread to Normal, the same value
		/// UpdateTickEvent uses.
		/// </summary>
		public override Priority EventPriority
		{
			get
			{
				return Priority.Normal;
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.PING_EVENT;
			}
		}

		public override void ProcessEvent(IProcessEventService processEventService)
		{
            processEventService.ProcessPingEvent();
		}
	}
}
