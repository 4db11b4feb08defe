/*
 * Maps one already-decoded protocol pMessage to a ProtoEvent.
 */
using Planet.Model.Network.Protobuf.Event;

namespace Planet.Model.Network.Protobuf
{
    public interface IProtoEventFactory
    {
        ProtoEvent Create(protocol.pMessage message);
    }
}
