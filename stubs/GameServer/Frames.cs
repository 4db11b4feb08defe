// Stands in for the game's server: reads and writes pMessage frames the way the client does.
using System;
using System.IO;
using ProtoBuf;
using protocol;

namespace GameServer
{
    /// <summary>
    /// One frame is a 4-byte big-endian length and a pMessage body, written by the LorleTix model
    /// with PrefixStyle.Fixed32BigEndian and field number 0, as the client's Message.Serialize does.
    /// </summary>
    public static class Frames
    {
        private static readonly LorleTix Model = new LorleTix();

        /// <summary>Reads one whole frame; null when the peer closed the stream between frames.</summary>
        public static pMessage Read(Stream stream)
        {
            byte[] header = ReadExactly(stream, 4);
            if (header == null)
                return null;
            int length = (header[0] << 24) | (header[1] << 16) | (header[2] << 8) | header[3];
            if (length < 0 || length > 16 * 1024 * 1024)
                throw new InvalidDataException("bad frame length " + length);
            byte[] body = ReadExactly(stream, length) ?? throw new EndOfStreamException("frame cut short");
            using (var ms = new MemoryStream(body))
                return (pMessage)Model.Deserialize(ms, null, typeof(pMessage));
        }

        /// <summary>The frame's bytes, prefix included, ready for a single write.</summary>
        public static byte[] Encode(pMessage message)
        {
            using (var ms = new MemoryStream())
            {
                Model.SerializeWithLengthPrefix(ms, message, typeof(pMessage), PrefixStyle.Fixed32BigEndian, 0);
                return ms.ToArray();
            }
        }

        /// <summary>A message of the given kind; fill sets its one payload field.</summary>
        public static pMessage Event(pMessage.Type type, Action<pMessage> fill)
        {
            var message = new pMessage { type = type };
            fill?.Invoke(message);
            return message;
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0)
                {
                    if (read == 0)
                        return null;
                    throw new EndOfStreamException("frame cut short");
                }
                read += n;
            }
            return buffer;
        }
    }
}
