/*
 * Round-trips a pMessage through LorleTix with a fixed 4-byte big-endian length prefix and reads
 * the prefix by hand against the frame size. A second test feeds a frame whose type number is
 * outside pMessage.Type and expects a ProtoException on read.
 */
using System.IO;
using ProtoBuf;
using protocol;
using Xunit;

namespace Planet.Tests
{
    public class ProtocolTests
    {
        /// <summary>
        /// One static instance serves both tests.
        /// </summary>
        private static readonly LorleTix Serializer = new LorleTix();

        [Fact]
        public void ActionFrameRoundTripsThroughLorleTix()
        {
            var msg = new pMessage { type = pMessage.Type.CHAT_ACTION, chat_action = new pChatAction { message = "hello" } };
            var stream = new MemoryStream();
            Serializer.SerializeWithLengthPrefix(stream, msg, typeof(pMessage), PrefixStyle.Fixed32BigEndian, 0);

            byte[] bytes = stream.ToArray();
            // The prefix is assembled high byte first, so a prefix of 0, 0, 1, 4 would mean 256 +
            // 4 = 260 body bytes, which must equal everything after the prefix.
            int length = (bytes[0] << 24) | (bytes[1] << 16) | (bytes[2] << 8) | bytes[3];
            Assert.Equal(bytes.Length - 4, length);

            // The stream is rewound so that reading starts at the prefix just written.
            stream.Position = 0;
            var read = (pMessage)Serializer.DeserializeWithLengthPrefix(stream, null, typeof(pMessage), PrefixStyle.Fixed32BigEndian, 0);
            Assert.Equal(pMessage.Type.CHAT_ACTION, read.type);
            Assert.Equal("hello", read.chat_action.message);
        }

        [Fact]
        public void EnumValueOutsideTheAcceptedSetIsRefusedOnRead()
        {
            // Field 1 (type), varint 127: no pMessage.Type has that number.
            var stream = new MemoryStream(new byte[] { 0, 0, 0, 2, 0x08, 0x7F });
            // Reading must throw rather than return a message carrying an unknown type.
            Assert.Throws<ProtoException>(() =>
                Serializer.DeserializeWithLengthPrefix(stream, null, typeof(pMessage), PrefixStyle.Fixed32BigEndian, 0));
        }
    }
}
