/*
 * Wraps chunk data arriving from the server. ProcessEvent hands the chunk position and the raw
 * pChunkDataEvent to the service. The event declares High priority and the ChunkData task type, so
 * whatever schedules events can tell it apart from the others.
 */
using Planet.Enums.Thread;
using Planet.Service.Network;
using ProtoBuf;
using protocol;
using Planet.Model.Map;
using Planet.Tools.Map;

namespace Planet.Model.Network.Protobuf.Event
{
    class ChunkDataEvent : ProtoEvent
    {
        private readonly pChunkDataEvent _event;

        public ChunkDataEvent(pMessage message) : base(message)
        {
            if (message.chunk_data_event != null)
            {
                _event = message.chunk_data_event;
            }
        }

        public Vector2i ChunkPosition
        {
            // Builds a new Vector2i from the protobuf X/Z on each read; ProcessEvent and ToString
            // both use it, so chunk_position must be present.
            get { return new Vector2i(_event.chunk_position.x, _event.chunk_position.z);
            }
        }

        public override Planet.Enums.Thread.Priority EventPriority
        {
            get
            {
                return Planet.Enums.Thread.Priority.High;
            }
        }

        public override pMessage.Type EventType
        {
            get { return pMessage.Type.CHUNK_DATA_EVENT; }
        }

        public override TaskType TaskType
        {
            get
            {
                return TaskType.ChunkData;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessChunkDataEvent(ChunkPosition, _event);
        }

        public override string ToString()
        {
            return string.Format("{0}: [Position:{1}]", EventType, ChunkPosition);
        }
    }
}
