/*
 * Wraps a LOGIN_FAILED_EVENT message from the server and hands the whole wrapper to the event
 * service's login-failure handler. Logging is on, and the text form reports the error code.
 */
using System;

using protocol;
using Planet.Service.Network;
using Planet.Enums.Thread;

namespace Planet.Model.Network.Protobuf.Event
{
	public class LoginFailed : ProtoEvent
	{
		/// <summary>
		/// Set only when the message carries a login_failed_event payload; otherwise it stays null.
		/// </summary>
		private readonly pLoginFailedEvent _event;

		public LoginFailed(pMessage message)
			: base(message)
		{
			if (message.login_failed_event != null)
			{
				_event = message.login_failed_event;
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.LOGIN_FAILED_EVENT;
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
			// The handler gets this wrapper rather than the payload, so the base Message is
			// available to it too.
			processEventService.ProcessLoginFailed(this);
		}

		/// <summary>
		/// Log text, for example "LOGIN_FAILED_EVENT: [error_code:3]".
		/// </summary>
		public override string ToString()
		{
			return string.Format(
				"{0}: [error_code:{1}]",
				EventType,
				_event.error_code
				);
		}
	}
}
