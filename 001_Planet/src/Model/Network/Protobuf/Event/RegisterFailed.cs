/*
 * Wraps a REGISTER_FAILED_EVENT message and passes the wrapper to the event service. Logging is
 * on, and the text form lists the error code and any suggested nicknames.
 */
using System;

using protocol;
using Planet.Service.Network;
using Planet.Enums.Thread;

namespace Planet.Model.Network.Protobuf.Event
{
	public class RegisterFailed : ProtoEvent
	{
		private readonly pRegisterFailedEvent _event;

		public RegisterFailed(pMessage message)
			: base(message)
		{
			// Assigned only when register_failed_event is present.
			if (message.register_failed_event != null)
			{
				_event = message.register_failed_event;
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.REGISTER_FAILED_EVENT;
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
			processEventService.ProcessRegisterFailed(this);
		}

		public override string ToString()
		{
			// Suggestions are joined with " ; ", so ["Ann", "Bo"] prints as "Ann ; Bo" and an
			// empty list prints nothing after the colon.
			return string.Format(
				"{0}: [error_code:{1}, suggested_nicknames:{2}]",
				EventType,
				_event.error_code,
				String.Join(" ; ", _event.suggested_nicknames.ToArray())
				);
		}
	}
}
