/*
 * Wraps a LOGOUT_SUCCEEDED_EVENT message without reading any payload and makes the event service
 * run its logout-success handler with no arguments. Logging is on.
 */
using Planet.Enums.Thread;
using protocol;
using Planet.Service.Network;

namespace Planet.Model.Network.Protobuf.Event
{
	internal class LogoutSucceeded : ProtoEvent
	{
		public LogoutSucceeded(pMessage message)
			: base(message)
		{
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.LOGOUT_SUCCEEDED_EVENT;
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
			processEventService.ProcessLogoutSucceeded ();
		}
	}
}
