using System.IO;
using Planet.Model.Network.Protobuf.Event;
using ProtoBuf;
using protocol;

namespace Planet.Model.Network.Protobuf
{
    /// <summary>
    /// Reads one pMessage frame, a 4-byte big-endian length and the body, as Message.Serialize
    /// writes it, and wraps it in its event. Null means the frame held a type the client has no
    /// event for; the end of the stream between frames throws EndOfStreamException.
    /// </summary>
    public class ProtoEventParser : IProtoEventParser
    {
        private static readonly LorleTix Serializer = new LorleTix();

        private readonly IProtoEventFactory _protoEventFactory;

        public ProtoEventParser(IProtoEventFactory protoEventFactory)
        {
            _protoEventFactory = protoEventFactory;
        }

        public ProtoEvent Parse(Stream stream)
        {
            var message = (pMessage) Serializer.DeserializeWithLengthPrefix(stream, null, typeof(pMessage), PrefixStyle.Fixed32BigEndian, 0);

            if (message == null)
            {
                throw new EndOfStreamException("The server closed the connection");
            }

            return _protoEventFactory.Create(message);
        }
    }
}
