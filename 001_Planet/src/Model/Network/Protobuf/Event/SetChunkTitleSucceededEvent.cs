/*
 * Wraps a SET_CHUNK_TITLE_SUCCEEDED_EVENT message without reading a payload and calls the event
 * service's title-success handler with no arguments.
 */
using protocol;
using Planet.Service.Network;
using Planet.Enums.Thread;

namespace Planet.Model.Network.Protobuf.Event
{
	public class SetChunkTitleSucceededEvent : ProtoEvent
	{
		public SetChunkTitleSucceededEvent(pMessage message) : base (message)
		{
		}

		public override pMessage.Type EventType 
		{
			get 
			{
				return pMessage.Type.SET_CHUNK_TITLE_SUCCEEDED_EVENT;
			}
		}

		public override void ProcessEvent (IProcessEventService processEventService)
		{
			processEventService.ProcessSetChunkTitleSucceededEvent ();
		}
	}
}
