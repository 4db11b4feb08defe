/*
 * Carries a single required nested pProtocolSettings message under tag 1, wrapped as a
 * protobuf-net contract that also keeps any unrecognised fields in its extension object.
 */
namespace protocol
{

	using Serializer = ProtoBuf.Serializer;




	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pSetupProtocolSucceededEvent")]
  public class pSetupProtocolSucceededEvent : global::ProtoBuf.IExtensible
  {
    public pSetupProtocolSucceededEvent() {}



    /// <summary>
    /// Held as a plain reference with no presence flag, because the member is required.
    /// </summary>
    private pProtocolSettings _protocol_settings;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"protocol_settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public pProtocolSettings protocol_settings
    {
      get { return _protocol_settings; }
      set { _protocol_settings = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
