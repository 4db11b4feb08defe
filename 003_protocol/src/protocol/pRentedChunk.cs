/*
 * Defines the rented-chunk record: a chunk position, the remaining rent time, an optional title
 * and the daily rent price. An explicit flag tracks whether the title was set, so an absent title
 * can be told apart from one that is present.
 */
namespace protocol
{
    using ProtoBuf;
    
    
    [global::ProtoBuf.ProtoContract()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protogen", "")]
    public partial class pRentedChunk : global::ProtoBuf.IExtensible
    {

        private string _title;
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"title", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public string title
        {
            get => this._title;
            set
            {
                // Every assignment raises the flag, even an assignment of null, but the writer
                // still skips a null title.
                this.titleSpecified = true;
                this._title = value;
            }
        }
        /// <summary>
        /// protobuf-net calls this to decide whether field 3 is emitted, so the flag rather than
        /// the string value governs output.
        /// </summary>
        public bool ShouldSerializetitle()
        {return this.titleSpecified;}
        /// <summary>
        /// Clears only the flag; _title keeps its value, so title still returns the old string, but
        /// it is no longer treated as set.
        /// </summary>
        public void Resettitle()
        {this.titleSpecified = false;}
        [global::ProtoBuf.ProtoMember(1)]
        public pChunkPosition position { get; set; }
        
        [global::ProtoBuf.ProtoMember(2)]
        public long rent_time_left { get; set; }
        
        [global::ProtoBuf.ProtoMember(4)]
        public long daily_rent_price { get; set; }
        
        /// <summary>
        /// Public field: setting it directly bypasses the title setter, and Read sets it on every
        /// field-3 occurrence.
        /// </summary>
        public bool titleSpecified;
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Creates the extension store on demand only when createIfMissing is true; otherwise it
        /// may return null.
        /// </summary>
        global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);}
    }
}
