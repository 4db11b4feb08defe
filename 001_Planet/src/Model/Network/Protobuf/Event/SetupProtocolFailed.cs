/*
 * Wraps a SETUP_PROTOCOL_FAILED_EVENT message and forwards its error code and market_url to the
 * event service. Logging is on, and the text form shows both values.
 */
using System;

using protocol;
using Planet.Service.Network;
using Planet.Enums.Thread;

namespace Planet.Model.Network.Protobuf.Event
{
	internal class SetupProtocolFailed : ProtoEvent
	{
		private readonly pSetupProtocolFailedEvent _event;

		public SetupProtocolFailed(pMessage message) : base(message)
		{
			// Assigned only when setup_protocol_failed_event is present; otherwise _event stays
			// null.
			if (null != message.setup_protocol_failed_event)
			{
				_event = message.setup_protocol_failed_event;    
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.SETUP_PROTOCOL_FAILED_EVENT;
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
			// market_url goes to the handler together with the error code, and ToString prints
			// both.
			processEventService.ProcessSetupProtocolFailed (_event.error_code, _event.market_url); 
		}

		public override string ToString()
		{
			return string.Format(
				"{0}: [error_code:{1}, market_url:{2}]",
				EventType,
				_event.error_code,
				_event.market_url
				);
		}
	}
}
