/*
 * Wraps a SETUP_PROTOCOL_SUCCEEDED_EVENT message and forwards its protocol_settings to the event
 * service's setup-success handler. Logging is on, and priority is the base default.
 */
using protocol;
using Planet.Enums.Thread;
using Planet.Service.Network;

namespace Planet.Model.Network.Protobuf.Event
{
	internal class SetupProtocolSucceeded : ProtoEvent
	{
		private readonly pSetupProtocolSucceededEvent _event;

		public SetupProtocolSucceeded(pMessage message) : base(message)
		{
			// Assigned only when setup_protocol_succeeded_event is present.
			if (null != message.setup_protocol_succeeded_event)
			{
				_event = message.setup_protocol_succeeded_event;    
			}
		}
			
		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.SETUP_PROTOCOL_SUCCEEDED_EVENT;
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
            processEventService.ProcessSetupProtocolSucceededEvent (_event.protocol_settings); 
		}
	}
}
