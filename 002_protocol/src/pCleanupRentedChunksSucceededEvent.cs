/*
 * Declares a protobuf-net message with no data fields, keeping only a store for any unrecognised
 * fields it receives.
 */
namespace protocol
{
  /// <summary>
  /// No fields: the message kind alone is the signal.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pCleanupRentedChunksSucceededEvent")]
  public class pCleanupRentedChunksSucceededEvent : global::ProtoBuf.IExtensible
  {
    public pCleanupRentedChunksSucceededEvent() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// protobuf-net calls this to keep unrecognised fields so they can be written back out; the
    /// store is created only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
