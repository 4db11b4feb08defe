/*
 * Signals that cleaning up rented chunks failed. There is no payload, so the event object itself
 * is handed to ProcessCleanupRentedChunksFailedEvent.
 */
using System;
using Planet.Service.Network;
using ProtoBuf;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class CleanupRentedChunksFailedEvent : ProtoEvent
    {
        public CleanupRentedChunksFailedEvent(pMessage message)
            : base(message)
        {}

        public override pMessage.Type EventType
        {
            get
            {
                return pMessage.Type.CLEANUP_RENTED_CHUNKS_FAILED_EVENT;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessCleanupRentedChunksFailedEvent(this);
        }
    }
}
