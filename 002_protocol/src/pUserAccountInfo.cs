/*
 * Holds one user's account snapshot as a protobuf-net contract. Tags 1 to 4 are marked required.
 * The optional bonus_time_left is kept in a nullable backing field. Three repeated sub-message
 * lists complete the message. LorleTix assigns the scalars and appends to the lists when reading.
 * It writes the nullable field only when bonus_time_leftSpecified is true. Any field whose tag
 * this class does not declare goes into the extension object.
 */
namespace protocol
{
  /// <summary>
  /// The serializer pieces hold no Read or Write for this message, so its fields are laid out
  /// from what the client reads and sets on it; LorleTix.TypeModelCore.cs encodes it the same way.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pUserAccountInfo")]
  public class pUserAccountInfo : global::ProtoBuf.IExtensible
  {
    public pUserAccountInfo() {}

    /// <summary>
    /// Tag 1 is written by LorleTix on every Write, including a user_id of 0.
    /// </summary>
    private long _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    /// <summary>
    /// LorleTix writes tag 2 only when nickname is non-null. On read, a null string from the reader
    /// keeps the previous nickname.
    /// </summary>
    private string _nickname;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nickname
    {
      get { return _nickname; }
      set { _nickname = value; }
    }
    private int _skin;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"skin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skin
    {
      get { return _skin; }
      set { _skin = value; }
    }
    private long _coins;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"coins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long coins
    {
      get { return _coins; }
      set { _coins = value; }
    }
    /// <summary>
    /// Nullable so that no bonus time can differ from a bonus time of 0. The public property hides
    /// this and reads 0 when the field is null.
    /// </summary>
    private long? _bonus_time_left;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bonus_time_left", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long bonus_time_left
    {
      get { return _bonus_time_left ?? default(long); }
      set { _bonus_time_left = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool bonus_time_leftSpecified
    {
      get { return _bonus_time_left != null; }
      // Acts only when the requested state differs from the current one. Setting true on an empty
      // field stores 0, the getter's fallback. Setting false clears the field to null. Setting
      // true on a field holding 5 leaves 5 in place.
      set { if (value == (_bonus_time_left == null)) _bonus_time_left = value ? this.bonus_time_left : (long?)null; }
    }
    /// <summary>
    /// These private members follow the ShouldSerialize and Reset naming pattern. Tools that use
    /// that convention therefore see the presence flag when serializing or resetting.
    /// </summary>
    private bool ShouldSerializebonus_time_left() { return bonus_time_leftSpecified; }
    private void Resetbonus_time_left() { bonus_time_leftSpecified = false; }
    /// <summary>
    /// The lists are created once and have no setters, so a reader appends to them. LorleTix writes
    /// one tag 6, 7 or 8 sub-item per element.
    /// </summary>
    private readonly global::System.Collections.Generic.List<pExchangedItem> _exchanged_items = new global::System.Collections.Generic.List<pExchangedItem>();
    [global::ProtoBuf.ProtoMember(6, Name=@"exchanged_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<pExchangedItem> exchanged_items
    {
      get { return _exchanged_items; }
    }
    private readonly global::System.Collections.Generic.List<pPayableTask> _payable_tasks = new global::System.Collections.Generic.List<pPayableTask>();
    [global::ProtoBuf.ProtoMember(7, Name=@"payable_tasks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<pPayableTask> payable_tasks
    {
      get { return _payable_tasks; }
    }
    private readonly global::System.Collections.Generic.List<pRentedChunk> _rented_chunks = new global::System.Collections.Generic.List<pRentedChunk>();
    [global::ProtoBuf.ProtoMember(8, Name=@"rented_chunks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<pRentedChunk> rented_chunks
    {
      get { return _rented_chunks; }
    }
    /// <summary>
    /// Holds fields whose tags this class does not declare. LorleTix's Read stores unknown tags
    /// here, and its Write appends them back after the known fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
