/*
 * Reports a successful reward claim with the granted coin amount as a required long in field 1.
 * The amount is a plain varint.
 */
using System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;

namespace protocol
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"pRewardTaskSucceededEvent")]
    public class pRewardTaskSucceededEvent : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Defaults to 0, which is written like any other value since the field is required.
        /// </summary>
        private long _reward_coins;
        
        /// <summary>
        /// TwosComplement uses a standard varint, so a negative amount would take ten bytes rather
        /// than using zigzag encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"reward_coins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long reward_coins
        {
            get { return _reward_coins; }
            set { _reward_coins = value; }
        }
        /// <summary>
        /// Holds fields unknown to this class across reserialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
