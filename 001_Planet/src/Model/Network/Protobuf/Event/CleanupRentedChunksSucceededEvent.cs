/*
 * Signals that cleaning up rented chunks succeeded. There is no payload, so ProcessEvent calls the
 * service's success handler with no arguments.
 */
using System;
using Planet.Service.Network;
using ProtoBuf;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class CleanupRentedChunksSucceededEvent : ProtoEvent
    {
        public CleanupRentedChunksSucceededEvent(pMessage message)
            : base(message)
        {}

        public override pMessage.Type EventType
        {
            get
            {
                return pMessage.Type.CLEANUP_RENTED_CHUNKS_SUCCEEDED_EVENT;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessCleanupRentedChunksSucceededEvent();
        }
    }
}
