/*
 * Wraps a SET_CHUNK_TITLE_FAILED_EVENT message and passes the wrapper to the event service's
 * failure handler. Its text form is a fixed sentence followed by the error code, and logging is
 * off.
 */
using protocol;
using Planet.Service.Network;
using Planet.Enums.Thread;

namespace Planet.Model.Network.Protobuf.Event
{
	public class SetChunkTitleFailedEvent : ProtoEvent
	{
		readonly pSetChunkTitleFailedEvent _event;

		public SetChunkTitleFailedEvent(pMessage message) :
			base (message)
		{
			if (null != message.set_chunk_title_failed_event) {
				_event = message.set_chunk_title_failed_event;
			}
		}

		public override pMessage.Type EventType {
			get 
			{
				return pMessage.Type.SET_CHUNK_TITLE_FAILED_EVENT;
			}
		}

		public override void ProcessEvent (IProcessEventService processEventService)
		{
			processEventService.ProcessSetChunkTitleFailedEvent (this);
		}

		public override string ToString()
		{
			// Error code 3 gives "SetChunkTitleFailedEvent. Error code: 3".
			return "SetChunkTitleFailedEvent. Error code: " + _event.error_code;
		}
	}
}
