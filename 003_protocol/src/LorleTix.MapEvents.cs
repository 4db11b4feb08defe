/*
 * Converts the map event and map position messages to and from protobuf wire format by hand, with
 * one static Write and one static Read overload per type. Each Write checks the exact runtime
 * type, then emits fields in field-number order. Nested messages are framed with
 * StartSubItem/EndSubItem and passed to the matching overload elsewhere in the class. Each Read
 * loops over field headers, creates and registers its target on the first field, and merges nested
 * messages into any existing instance. Unknown fields are kept as extension data and appended at
 * the end of Write, so a read-then-write round trip keeps them.
 */
#pragma warning disable CS1591, CS0612, NA93
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.Text;
using global::ProtoBuf;
using global::ProtoBuf.Meta;
public sealed partial class LorleTix : TypeModel
{
    /// <summary>
    /// Writes its own field header as field 1 varint, then maps each enum member to a wire integer
    /// from 1 to 25 in declaration order, for example SLIME to 12. Any other value, such as an
    /// undefined cast integer, goes to ThrowEnumException after the header has already been
    /// written, so the writer is left with a dangling header.
    /// </summary>
    private static void Write(global::protocol.pMapEntityType val, global::ProtoBuf.ProtoWriter dest){
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch(val){
            case global::protocol.pMapEntityType.ITEM_ENTITY:
                ProtoWriter.WriteInt32(1, dest);
                break;
            case global::protocol.pMapEntityType.PIG:
                ProtoWriter.WriteInt32(2, dest);
                break;
            case global::protocol.pMapEntityType.SHEEP:
                ProtoWriter.WriteInt32(3, dest);
                break;
            case global::protocol.pMapEntityType.COW:
                ProtoWriter.WriteInt32(4, dest);
                break;
            case global::protocol.pMapEntityType.ZOMBIE:
                ProtoWriter.WriteInt32(5, dest);
                break;
            case global::protocol.pMapEntityType.SPIDER:
                ProtoWriter.WriteInt32(6, dest);
                break;
            case global::protocol.pMapEntityType.ARROW:
                ProtoWriter.WriteInt32(7, dest);
                break;
            case global::protocol.pMapEntityType.CREEPER:
                ProtoWriter.WriteInt32(8, dest);
                break;
            case global::protocol.pMapEntityType.CHICKEN:
                ProtoWriter.WriteInt32(9, dest);
                break;
            case global::protocol.pMapEntityType.SNOWBALL:
                ProtoWriter.WriteInt32(10, dest);
                break;
            case global::protocol.pMapEntityType.RABBIT:
                ProtoWriter.WriteInt32(11, dest);
                break;
            case global::protocol.pMapEntityType.SLIME:
                ProtoWriter.WriteInt32(12, dest);
                break;
            case global::protocol.pMapEntityType.PRIMED_TNT:
                ProtoWriter.WriteInt32(13, dest);
                break;
            case global::protocol.pMapEntityType.SKELETON:
                ProtoWriter.WriteInt32(14, dest);
                break;
            case global::protocol.pMapEntityType.SPLASH_POTION:
                ProtoWriter.WriteInt32(15, dest);
                break;
            case global::protocol.pMapEntityType.EGG:
                ProtoWriter.WriteInt32(16, dest);
                break;
            case global::protocol.pMapEntityType.LIGHTNING:
                ProtoWriter.WriteInt32(17, dest);
                break;
            case global::protocol.pMapEntityType.FALLING_BLOCK:
                ProtoWriter.WriteInt32(18, dest);
                break;
            case global::protocol.pMapEntityType.WITCH:
                ProtoWriter.WriteInt32(19, dest);
                break;
            case global::protocol.pMapEntityType.OCELOT:
                ProtoWriter.WriteInt32(20, dest);
                break;
            case global::protocol.pMapEntityType.WOLF:
                ProtoWriter.WriteInt32(21, dest);
                break;
            case global::protocol.pMapEntityType.UNKNOWN_MAP_ENTITY3:
                ProtoWriter.WriteInt32(22, dest);
                break;
            case global::protocol.pMapEntityType.UNKNOWN_MAP_ENTITY4:
                ProtoWriter.WriteInt32(23, dest);
                break;
            case global::protocol.pMapEntityType.UNKNOWN_MAP_ENTITY5:
                ProtoWriter.WriteInt32(24, dest);
                break;
            case global::protocol.pMapEntityType.UNKNOWN_MAP_ENTITY6:
                ProtoWriter.WriteInt32(25, dest);
                break;
            default:
                ProtoWriter.ThrowEnumException(dest, val);
                break;
        }
    }
    /// <summary>
    /// Inverse of the enum Write: reads a plain varint and maps wire values 1 to 25 back to
    /// members, for example 13 to PRIMED_TNT. The incoming val is ignored, so a later occurrence of
    /// the field replaces an earlier one rather than merging. Zero, negative or out-of-range values
    /// reach ThrowEnumException.
    /// </summary>
    private static global::protocol.pMapEntityType Read(global::protocol.pMapEntityType val, global::ProtoBuf.ProtoReader source){
        int wireValue = source.ReadInt32();
        switch(wireValue){
            case 1: return global::protocol.pMapEntityType.ITEM_ENTITY;
            case 2: return global::protocol.pMapEntityType.PIG;
            case 3: return global::protocol.pMapEntityType.SHEEP;
            case 4: return global::protocol.pMapEntityType.COW;
            case 5: return global::protocol.pMapEntityType.ZOMBIE;
            case 6: return global::protocol.pMapEntityType.SPIDER;
            case 7: return global::protocol.pMapEntityType.ARROW;
            case 8: return global::protocol.pMapEntityType.CREEPER;
            case 9: return global::protocol.pMapEntityType.CHICKEN;
            case 10: return global::protocol.pMapEntityType.SNOWBALL;
            case 11: return global::protocol.pMapEntityType.RABBIT;
            case 12: return global::protocol.pMapEntityType.SLIME;
            case 13: return global::protocol.pMapEntityType.PRIMED_TNT;
            case 14: return global::protocol.pMapEntityType.SKELETON;
            case 15: return global::protocol.pMapEntityType.SPLASH_POTION;
            case 16: return global::protocol.pMapEntityType.EGG;
            case 17: return global::protocol.pMapEntityType.LIGHTNING;
            case 18: return global::protocol.pMapEntityType.FALLING_BLOCK;
            case 19: return global::protocol.pMapEntityType.WITCH;
            case 20: return global::protocol.pMapEntityType.OCELOT;
            case 21: return global::protocol.pMapEntityType.WOLF;
            case 22: return global::protocol.pMapEntityType.UNKNOWN_MAP_ENTITY3;
            case 23: return global::protocol.pMapEntityType.UNKNOWN_MAP_ENTITY4;
            case 24: return global::protocol.pMapEntityType.UNKNOWN_MAP_ENTITY5;
            case 25: return global::protocol.pMapEntityType.UNKNOWN_MAP_ENTITY6;
            default: source.ThrowEnumException(typeof(global::protocol.pMapEntityType), wireValue);
                     // Only satisfies the compiler's return-path check, because it cannot tell
                     // that ThrowEnumException does not return normally.
                     return default(global::protocol.pMapEntityType);
        }
    }
    private static void Write(global::protocol.pMapEntityUpdatedEvent obj, global::ProtoBuf.ProtoWriter dest){
        // The exact-type comparison rejects derived instances, since this overload only knows the
        // base type's fields and would silently drop a subclass's data.
        if (obj.GetType() != typeof(global::protocol.pMapEntityUpdatedEvent))
            {TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pMapEntityUpdatedEvent), obj.GetType());}
        // A null entity writes nothing, so the field is absent on the wire rather than sent as an
        // empty message.
        if (obj.entity != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(obj.entity, dest);
            Write(obj.entity, dest);
            ProtoWriter.EndSubItem(token, dest);
        }

        // The Specified flag, not the value, decides presence, so an id of 0 is still sent when
        // the flag is set, and a nonzero id is skipped when it is not.
        if (obj.source_entity_idSpecified)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt64(obj.source_entity_id, dest);
        }
        // Unknown fields captured by Read are re-emitted here after the known ones.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Passing obj as null asks for a new instance. A non-null obj is merged into, so fields absent
    /// from the stream keep their current values.
    /// </summary>
    private static global::protocol.pMapEntityUpdatedEvent Read(global::protocol.pMapEntityUpdatedEvent obj, global::ProtoBuf.ProtoReader source){
        int num;
        // ReadFieldHeader returns 0 at the end of the current sub-item or stream, which ends the
        // loop.
        while((num = source.ReadFieldHeader()) > 0){
            switch(num){
                case 1:
                    // The object is created lazily and registered with NoteObject before any
                    // nested read, so the reader's object tracking sees it before its children.
                    if (obj == null) {ProtoReader.NoteObject(obj = new global::protocol.pMapEntityUpdatedEvent(), source);}
                    SubItemToken subtoken = ProtoReader.StartSubItem(source);
                    // Passing the current entity lets a repeated field 1 merge into the same
                    // nested object instead of replacing it.
                    global::protocol.pMapEntity tmp = Read(obj.entity, source);
                    ProtoReader.EndSubItem(subtoken, source);
                    if (tmp != null) {obj.entity = tmp;}
                    break;
                case 2:
                    if (obj == null) {ProtoReader.NoteObject(obj = new global::protocol.pMapEntityUpdatedEvent(), source);}
                    // Setting the flag together with the value makes a message that is read and
                    // then written out again still include field 2.
                    obj.source_entity_id = source.ReadInt64(); obj.source_entity_idSpecified = true;
                    break;
                default:
                    if (obj == null) {ProtoReader.NoteObject(obj = new global::protocol.pMapEntityUpdatedEvent(), source);}
                    // Any other field number is kept as extension data instead of being skipped,
                    // so it survives re-serialisation.
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // Covers an empty message with no fields at all, so the caller always receives a non-null
        // object.
        if (obj == null) ProtoReader.NoteObject(obj = new global::protocol.pMapEntityUpdatedEvent(), source);
        return obj;
    }
    /// <summary>
    /// The message has no known fields, so only the subtype check and any retained extension data
    /// are written. An empty instance encodes as zero bytes.
    /// </summary>
    private static void Write(global::protocol.pMapLeftEvent obj, global::ProtoBuf.ProtoWriter dest){
        if (obj.GetType() != typeof(global::protocol.pMapLeftEvent))
            {TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pMapLeftEvent), obj.GetType());}
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Every field number falls to the default branch and is stored as extension data. A
    /// zero-length payload still yields a new, registered instance.
    /// </summary>
    private static global::protocol.pMapLeftEvent Read(global::protocol.pMapLeftEvent obj, global::ProtoBuf.ProtoReader source){
        int num;
        while((num = source.ReadFieldHeader()) > 0){
            switch(num){
                default:
                    if (obj == null) {ProtoReader.NoteObject(obj = new global::protocol.pMapLeftEvent(), source);}
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new global::protocol.pMapLeftEvent(), source);
        return obj;
    }
    private static void Write(global::protocol.pMapPosition obj, global::ProtoBuf.ProtoWriter dest){
        if (obj.GetType() != typeof(global::protocol.pMapPosition))
            {TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pMapPosition), obj.GetType());}
        // chunk_position is optional and is omitted when null. The scalar fields below are written
        // unconditionally, including zeros.
        if (obj.chunk_position != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(obj.chunk_position, dest);
            Write(obj.chunk_position, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        // x, y and z are written as 4-byte little-endian floats (Fixed32), so each costs a fixed 5
        // bytes with its header, whatever the value.
        ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(obj.x, dest);
        ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(obj.y, dest);
        ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(obj.z, dest);
        // yaw and pitch use zigzag (SignedVariant) encoding, so small negatives stay short: -1
        // encodes as 1 and 1 as 2, each a single byte, whereas a plain varint -1 would take 10
        // bytes.
        ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, dest);
        ProtoWriter.WriteInt32(obj.yaw, dest);
        ProtoWriter.WriteFieldHeader(6, WireType.SignedVariant, dest);
        ProtoWriter.WriteInt32(obj.pitch, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static global::protocol.pMapPosition Read(global::protocol.pMapPosition obj, global::ProtoBuf.ProtoReader source){
        int num;
        while((num = source.ReadFieldHeader()) > 0){
            switch(num){
                case 1:
                    if (obj == null) {ProtoReader.NoteObject(obj = new global::protocol.pMapPosition(), source);}
                    SubItemToken subtoken = ProtoReader.StartSubItem(source);
                    global::protocol.pChunkPosition tmp = Read(obj.chunk_position, source);
                    ProtoReader.EndSubItem(subtoken, source);
                    if (tmp != null) {obj.chunk_position = tmp;}
                    break;
                case 2:
                    if (obj == null) {ProtoReader.NoteObject(obj = new global::protocol.pMapPosition(), source);}
                    // ReadSingle decodes the Fixed32 payload written by Write. A later duplicate
                    // of the field overwrites the earlier value.
                    obj.x = source.ReadSingle();
                    break;
                case 3:
                    if (obj == null) {ProtoReader.NoteObject(obj = new global::protocol.pMapPosition(), source);}
                    obj.y = source.ReadSingle();
                    break;
                case 4:
                    if (obj == null) {ProtoReader.NoteObject(obj = new global::protocol.pMapPosition(), source);}
                    obj.z = source.ReadSingle();
                    break;
                case 5:
                    if (obj == null) {ProtoReader.NoteObject(obj = new global::protocol.pMapPosition(), source);}
                    // Hint tells the reader to zigzag-decode the next varint. Without it, a yaw of
                    // -1 (sent as 1) would be read back as 1.
                    source.Hint(WireType.SignedVariant);
                    obj.yaw = source.ReadInt32();
                    break;
                case 6:
                    if (obj == null) {ProtoReader.NoteObject(obj = new global::protocol.pMapPosition(), source);}
                    source.Hint(WireType.SignedVariant);
                    obj.pitch = source.ReadInt32();
                    break;
                default:
                    if (obj == null) {ProtoReader.NoteObject(obj = new global::protocol.pMapPosition(), source);}
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new global::protocol.pMapPosition(), source);
        return obj;
    }
    private static void Write(global::protocol.pMapRejoinedEvent obj, global::ProtoBuf.ProtoWriter dest){
        if (obj.GetType() != typeof(global::protocol.pMapRejoinedEvent))
            {TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pMapRejoinedEvent), obj.GetType());}
        // Each chunk is written as its own length-delimited field 2 entry, not packed. A null or
        // empty list writes nothing, and no field 1 is ever written.
        if (obj.subscribed_chunks != null)
        {
            List<protocol.pChunkPosition> fastlist1 = obj.subscribed_chunks;
            foreach (protocol.pChunkPosition item1 in fastlist1) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token1 = ProtoWriter.StartSubItem(item1, dest);
                Write(item1, dest);
                ProtoWriter.EndSubItem(token1, dest);
            }
        }
        // player_info is optional and is omitted when null.
        if (obj.player_info != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(obj.player_info, dest);
            Write(obj.player_info, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        // tick is always written as an unsigned-style varint, so a value of 0 still costs 2 bytes
        // and a negative tick takes 11 bytes in total.
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt64(obj.tick, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static global::protocol.pMapRejoinedEvent Read(global::protocol.pMapRejoinedEvent obj, global::ProtoBuf.ProtoReader source){
        int num;
        while((num = source.ReadFieldHeader()) > 0){
            switch(num){
                case 2:
                    if (obj == null) {ProtoReader.NoteObject(obj = new global::protocol.pMapRejoinedEvent(), source);}
                    // The list is taken from the object and a new local list is made only when it
                    // is null. Elements read below are added to this local reference in wire
                    // order.
                    List<global::protocol.pChunkPosition> chunks = obj.subscribed_chunks;
                    if (chunks == null)
                        chunks = new List<global::protocol.pChunkPosition>();
                    // The field number is captured so the loop can keep consuming consecutive
                    // entries of the same repeated field in one pass.
                    int field_num = source.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Each element is read from a null seed, so every entry becomes a fresh
                        // pChunkPosition instead of being merged into an earlier one.
                        global::protocol.pChunkPosition item = Read((global::protocol.pChunkPosition)null, source);
                        ProtoReader.EndSubItem(token, source);
                        chunks.Add(item);
                    } while (source.TryReadFieldHeader(field_num));
                    break;

                case 3:
                    if (obj == null) {ProtoReader.NoteObject(obj = new global::protocol.pMapRejoinedEvent(), source);}
                    SubItemToken subtoken = ProtoReader.StartSubItem(source);
                    // Passing the existing player_info merges a repeated field 3 into one object.
                    // The null check keeps the current value if the nested read returns nothing.
                    global::protocol.pPlayerInfo tmp = Read(obj.player_info, source);
                    ProtoReader.EndSubItem(subtoken, source);
                    if (tmp != null) {obj.player_info = tmp;}
                    break;
                case 4:
                    if (obj == null) {ProtoReader.NoteObject(obj = new global::protocol.pMapRejoinedEvent(), source);}
                    // Plain varint decode, matching Write's Variant header. Unlike yaw and pitch,
                    // no zigzag hint is applied.
                    obj.tick = source.ReadInt64();
                    break;
                default:
                    if (obj == null) {ProtoReader.NoteObject(obj = new global::protocol.pMapRejoinedEvent(), source);}
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // Guarantees a non-null result when the message body is empty.
        if (obj == null) ProtoReader.NoteObject(obj = new global::protocol.pMapRejoinedEvent(), source);
        return obj;
    }
}
