/*
 * Reads a ProtoEvent from a Stream of raw incoming data.
 */
using System.IO;
using Planet.Model.Network.Protobuf.Event;

namespace Planet.Model.Network.Protobuf
{
    public interface IProtoEventParser
    {
        ProtoEvent Parse(Stream stream);
    }
}
