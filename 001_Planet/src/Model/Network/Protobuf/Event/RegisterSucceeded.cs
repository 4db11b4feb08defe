/*
 * Wraps a REGISTER_SUCCEEDED_EVENT message and forwards one of two credential kinds, guest or
 * Facebook, to the event service, chosen by the payload's credentials type. Logging is on, and the
 * text form prints whichever credentials are present.
 */
using protocol;
using Planet.Enums.Thread;
using Planet.Service.Network;

namespace Planet.Model.Network.Protobuf.Event
{
	internal class RegisterSucceeded : ProtoEvent
	{
		private readonly pRegisterSucceededEvent _event;

		public RegisterSucceeded(pMessage message)
			: base(message)
		{
			if (message.register_succeeded_event != null)
			{
				_event = message.register_succeeded_event;
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.REGISTER_SUCCEEDED_EVENT;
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
            // For GUEST, the first argument is null and the guest credentials go second; for
            // FACEBOOK, the order is reversed. Any other credentials type reaches default, and no
            // handler is called.
            switch (_event.type) {
                case pCredentialsType.GUEST:
                    processEventService.ProcessRegisterSucceeded(null, _event.guest_login_credentials);
                    break;
                case pCredentialsType.FACEBOOK:
                    processEventService.ProcessRegisterSucceeded(_event.facebook_login_credentials, null);
                    break;
                default:
                    break;
            }
		}

		public override string ToString()
		{
			// The text form chooses by whether guest credentials are present, not by type, so a
			// payload without them is printed through the Facebook branch.
			if (null != _event.guest_login_credentials)
			{
				return string.Format(
					"{0}: guest_login_credentials [id:{1}, device_id:{2}]",
					EventType,
					_event.guest_login_credentials.id,
					_event.guest_login_credentials.device_id
					);
			}
			else
			{
				return string.Format(
					"{0}: facebook_login_credentials [id:{1}, device_id:{2}, facebook_id:{3}]",
					EventType,
					_event.facebook_login_credentials.id,
					_event.facebook_login_credentials.device_id,
					_event.facebook_login_credentials.facebook_id
					);
			}
		}
	}
}
