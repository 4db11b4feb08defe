/*
 * Describes a product on the wire with four required fields: id, sku, a 4-byte float price and its
 * string form. It also has an optional revenue amount and an optional visibility flag. Each
 * optional scalar keeps a nullable backing field. The value property, the Specified flag and the
 * private ShouldSerialize/Reset helpers all go through that field, and protobuf-net checks it to
 * decide whether to write the scalar.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pProduct")]
  public class pProduct : global::ProtoBuf.IExtensible
  {
    public pProduct() {}

    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _sku;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"sku", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sku
    {
      get { return _sku; }
      set { _sku = value; }
    }
    private float _price;
    /// <summary>
    /// FixedSize writes the float as four raw bytes rather than as a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float price
    {
      get { return _price; }
      set { _price = value; }
    }
    private string _price_string;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"price_string", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string price_string
    {
      get { return _price_string; }
      set { _price_string = value; }
    }
    private long? _revenue_amount;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"revenue_amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long revenue_amount
    {
      // An absent revenue amount reads as 0, the same as one sent as 0. revenue_amountSpecified is
      // the only way to tell them apart.
      get { return _revenue_amount ?? default(long); }
      set { _revenue_amount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool revenue_amountSpecified
    {
      get { return _revenue_amount != null; }
      set { if (value == (_revenue_amount == null)) _revenue_amount = value ? this.revenue_amount : (long?)null; }
    }
    private bool ShouldSerializerevenue_amount() { return revenue_amountSpecified; }
    private void Resetrevenue_amount() { revenue_amountSpecified = false; }
    private bool? _is_visible;
    /// <summary>
    /// Tag 7 directly follows tag 5. A tag 6 arriving on the wire matches no member and is kept in
    /// the extension object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"is_visible", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_visible
    {
      get { return _is_visible ?? default(bool); }
      set { _is_visible = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_visibleSpecified
    {
      get { return _is_visible != null; }
      // Example: with _is_visible null, setting is_visibleSpecified = true stores false, so the
      // field is then written as false.
      set { if (value == (_is_visible == null)) _is_visible = value ? this.is_visible : (bool?)null; }
    }
    private bool ShouldSerializeis_visible() { return is_visibleSpecified; }
    private void Resetis_visible() { is_visibleSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
