/*
 * Base for outgoing protobuf messages: subclasses supply the type, and the constructor stamps it
 * onto a lazily created pMessage that Serialize writes with a length prefix.
 */
using protocol;
using System;
using System.IO;
using ProtoBuf;

namespace Planet.Model.Network.Protobuf
{
	/// <summary>
	/// The base class for all protobuf messages sent to the server 
	/// </summary>
	public abstract class Message
	{
		private static readonly LorleTix Serializer = new LorleTix();

		private pMessage _msg;

		public pMessage Msg
		{
			get { return _msg ?? (_msg = new pMessage()); }
		}

		public abstract pMessage.Type ProtoActionType { get; }
		protected abstract IExtensible ProtoMessage { get;  }

	    public virtual bool IsHumanAction { get { return true; } }

		protected Message()
		{
			// This runs before the subclass constructor body, so ProtoActionType overrides must
			// not rely on subclass fields.
			Msg.type = ProtoActionType;
		}

		public void Serialize(BinaryWriter ms)
		{
			// The 4-byte big-endian length prefix lets a reader find where each message ends in
			// the stream.
			Serializer.SerializeWithLengthPrefix(ms.BaseStream, Msg, Msg.GetType(), PrefixStyle.Fixed32BigEndian, 0);
		}

        public void Serialize(Stream ms)
		{
			Serializer.SerializeWithLengthPrefix(ms, Msg, Msg.GetType(), PrefixStyle.Fixed32BigEndian, 0);
		}

		public override string ToString()
		{
			return string.Format("{0}{{pMessage={1}}} {2}", GetType().Name, ProtoMessage, base.ToString());
		}
	}
}
