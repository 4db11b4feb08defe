/*
 * Wraps a LOGIN_SUCCEEDED_EVENT message and forwards only its payload to the event service's
 * login-success handler. Logging is on, and priority stays at the base main-thread default.
 */
using System;

using protocol;
using Planet.Enums.Thread;
using Planet.Service.Network;

namespace Planet.Model.Network.Protobuf.Event
{
	internal class LoginSucceeded : ProtoEvent
	{
		private readonly pLoginSucceededEvent _event;

		public LoginSucceeded(pMessage message)
			: base(message)
		{
			// If login_succeeded_event is absent, _event stays null and null is what reaches the
			// handler.
			if (message.login_succeeded_event != null)
			{
				_event = message.login_succeeded_event;
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.LOGIN_SUCCEEDED_EVENT;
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
			processEventService.ProcessLoginSucceeded (_event);
		}
	}
}
