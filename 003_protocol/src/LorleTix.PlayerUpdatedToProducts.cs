/*
 * Converts several protocol message types to and from the protobuf wire format, with one static
 * Write and one static Read per type on this TypeModel. Each Write rejects subclasses, writes its
 * fields in ascending field-number order, and wraps nested messages in sub-item tokens so they are
 * length-prefixed. It writes optional scalars only when their *Specified flag is set, then appends
 * any unknown fields kept from an earlier read. Each Read loops over field headers, creates the
 * target lazily on its first field and registers it with NoteObject, and stores unknown field
 * numbers as extension data. If the input has no fields at all, Read returns a fresh default
 * instance.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class LorleTix : TypeModel
{
    /// <summary>
    /// Merges a pPlayerTestEvent from the reader into value, or into a new instance when value is
    /// null. Field 1 is the message string. Any other field is kept as extension data instead of
    /// being dropped.
    /// </summary>
    private static protocol.pPlayerTestEvent Read(protocol.pPlayerTestEvent value, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 when the current message or sub-item ends, so the loop reads
        // exactly one message's fields, even when it is nested inside a larger stream.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // Any field other than 1 takes this branch. AppendExtensionData stores the raw field
            // on the object, so Write can append it again and the field survives a round trip.
            if (field != 1)
            {
                // The target is created only when the first field arrives. Every branch repeats
                // this null check so that value exists before anything is assigned or appended to
                // it.
                if (value == null)
                {
                    protocol.pPlayerTestEvent obj = new protocol.pPlayerTestEvent();
                    // NoteObject registers the new instance with the reader before its contents
                    // are read. Keep this call directly after construction in every copy of this
                    // pattern.
                    ProtoReader.NoteObject(obj, reader);
                    value = obj;
                }
                reader.AppendExtensionData(value);
                continue;
            }
            if (value == null)
            {
                protocol.pPlayerTestEvent obj2 = new protocol.pPlayerTestEvent();
                ProtoReader.NoteObject(obj2, reader);
                value = obj2;
            }
            string text = reader.ReadString();
            // A null result leaves any existing message untouched. With a caller-supplied value,
            // the earlier string is kept.
            if (text != null)
            {
                value.message = text;
            }
        }
        // An empty message, or one whose only content was the end of a sub-item, still produces an
        // object. Callers never get null back from this Read.
        if (value == null)
        {
            protocol.pPlayerTestEvent obj3 = new protocol.pPlayerTestEvent();
            ProtoReader.NoteObject(obj3, reader);
            value = obj3;
        }
        return value;
    }
    /// <summary>
    /// Writes a pPlayerUpdatedEvent in order: field 1, fields 2 and 3, then fields 5 through 11,
    /// then extension data. User_id is always written. The other fields depend on either a null
    /// check or a *Specified flag.
    /// </summary>
    private static void Write(protocol.pPlayerUpdatedEvent obj, ProtoWriter writer)
    {
        // The check compares exact types, so a subclass instance throws instead of being written
        // with only the base fields.
        if (obj.GetType() != typeof(protocol.pPlayerUpdatedEvent))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pPlayerUpdatedEvent), obj.GetType());
        }
        long num = obj.user_id;
        // Variant is the plain varint encoding. A user_id of 300 takes two bytes, while any
        // negative id takes ten, because int64 is not zigzag-encoded.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(num, writer);
        protocol.pMapPosition pMapPosition = obj.player_position;
        // A null player_position omits field 2 completely. A reader merging into an existing
        // object then keeps its old position.
        if ((object)pMapPosition != null)
        {
            // WireType.String here means length-delimited, not text. The nested message bytes go
            // behind a length prefix.
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            // StartSubItem and EndSubItem must pair exactly around the nested Write. EndSubItem
            // completes the length for the bytes written between them, so an early return or a
            // skipped EndSubItem would corrupt the rest of the output.
            SubItemToken token = ProtoWriter.StartSubItem(pMapPosition, writer);
            Write(pMapPosition, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // The nickname is written only when it is both flagged as specified and non-null. A
        // flagged null nickname produces no field 3.
        if (obj.player_nicknameSpecified)
        {
            string text = obj.player_nickname;
            if (text != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(text, writer);
            }
        }
        // Because the flag decides presence, a skin of 0 with player_skinSpecified set is still
        // written: a header byte for field 5, then a single 0 byte.
        if (obj.player_skinSpecified)
        {
            int num2 = obj.player_skin;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num2, writer);
        }
        protocol.pArmor pArmor = obj.armor;
        if ((object)pArmor != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(pArmor, writer);
            Write(pArmor, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // For the booleans, the flag decides presence and not the value. is_alive set to false
        // with is_aliveSpecified true writes field 7 with value 0. With the flag false, nothing is
        // written.
        if (obj.is_aliveSpecified)
        {
            bool flag = obj.is_alive;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(flag, writer);
        }
        if (obj.is_burningSpecified)
        {
            bool flag2 = obj.is_burning;
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(flag2, writer);
        }
        protocol.pItem pItem = obj.player_hand_item;
        if ((object)pItem != null)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(pItem, writer);
            Write(pItem, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (obj.is_newSpecified)
        {
            bool flag3 = obj.is_new;
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(flag3, writer);
        }
        protocol.pStatusEffects pStatusEffects = obj.status_effects;
        if ((object)pStatusEffects != null)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(pStatusEffects, writer);
            Write(pStatusEffects, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Unknown fields captured by Read go after all known fields. Field numbers in the output
        // can therefore appear out of ascending order when extension data is present.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Merges a pPlayerUpdatedEvent into value, or into a new instance. Known field numbers go to
    /// their members. Every other number, including 4, falls through the switch into extension
    /// data.
    /// </summary>
    private static protocol.pPlayerUpdatedEvent Read(protocol.pPlayerUpdatedEvent value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            protocol.pPlayerUpdatedEvent obj = new protocol.pPlayerUpdatedEvent();
                            ProtoReader.NoteObject(obj, reader);
                            value = obj;
                        }
                        // If field 1 appears more than once, the last value read replaces the
                        // earlier ones.
                        long num = reader.ReadInt64();
                        value.user_id = num;
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            protocol.pPlayerUpdatedEvent obj2 = new protocol.pPlayerUpdatedEvent();
                            ProtoReader.NoteObject(obj2, reader);
                            value = obj2;
                        }
                        // The current player_position is passed to the nested Read, so it merges
                        // into the existing object. A second field 2 in the stream updates the
                        // same position instead of replacing it.
                        protocol.pMapPosition pMapPosition = value.player_position;
                        // StartSubItem limits the nested Read to the length-prefixed bytes of this
                        // field. The nested loop then ends at its boundary, and EndSubItem moves
                        // the reader past it.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        protocol.pMapPosition val = Read(pMapPosition, reader);
                        ProtoReader.EndSubItem(token, reader);
                        protocol.pMapPosition pMapPosition2 = val;
                        // Only a non-null result is stored. The nested Read in this class always
                        // returns an instance, so the member is set whenever field 2 is present.
                        if ((object)pMapPosition2 != null)
                        {
                            value.player_position = pMapPosition2;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            protocol.pPlayerUpdatedEvent obj3 = new protocol.pPlayerUpdatedEvent();
                            ProtoReader.NoteObject(obj3, reader);
                            value = obj3;
                        }
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            value.player_nickname = text;
                        }
                        // The flag is set even when ReadString returned null. Presence in the
                        // stream counts as specified, which keeps a later Write consistent with
                        // what was read.
                        value.player_nicknameSpecified = true;
                        continue;
                    }
                case 5:
                    {
                        if (value == null)
                        {
                            protocol.pPlayerUpdatedEvent obj4 = new protocol.pPlayerUpdatedEvent();
                            ProtoReader.NoteObject(obj4, reader);
                            value = obj4;
                        }
                        int num2 = reader.ReadInt32();
                        value.player_skin = num2;
                        // Setting the Specified flag with the value means a decoded 0 skin is
                        // written back by Write. Without the flag it would be dropped on
                        // re-encoding.
                        value.player_skinSpecified = true;
                        continue;
                    }
                case 6:
                    {
                        if (value == null)
                        {
                            protocol.pPlayerUpdatedEvent obj5 = new protocol.pPlayerUpdatedEvent();
                            ProtoReader.NoteObject(obj5, reader);
                            value = obj5;
                        }
                        protocol.pArmor pArmor = value.armor;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        protocol.pArmor val2 = Read(pArmor, reader);
                        ProtoReader.EndSubItem(token, reader);
                        protocol.pArmor pArmor2 = val2;
                        if ((object)pArmor2 != null)
                        {
                            value.armor = pArmor2;
                        }
                        continue;
                    }
                case 7:
                    {
                        if (value == null)
                        {
                            protocol.pPlayerUpdatedEvent obj6 = new protocol.pPlayerUpdatedEvent();
                            ProtoReader.NoteObject(obj6, reader);
                            value = obj6;
                        }
                        bool flag5 = reader.ReadBoolean();
                        value.is_alive = flag5;
                        value.is_aliveSpecified = true;
                        continue;
                    }
                case 8:
                    {
                        if (value == null)
                        {
                            protocol.pPlayerUpdatedEvent obj7 = new protocol.pPlayerUpdatedEvent();
                            ProtoReader.NoteObject(obj7, reader);
                            value = obj7;
                        }
                        bool flag4 = reader.ReadBoolean();
                        value.is_burning = flag4;
                        value.is_burningSpecified = true;
                        continue;
                    }
                case 9:
                    {
                        if (value == null)
                        {
                            protocol.pPlayerUpdatedEvent obj8 = new protocol.pPlayerUpdatedEvent();
                            ProtoReader.NoteObject(obj8, reader);
                            value = obj8;
                        }
                        // Like position and armor, the held item is merged into any existing pItem
                        // rather than replaced by a fresh one.
                        protocol.pItem pItem = value.player_hand_item;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        protocol.pItem val3 = Read(pItem, reader);
                        ProtoReader.EndSubItem(token, reader);
                        protocol.pItem pItem2 = val3;
                        if ((object)pItem2 != null)
                        {
                            value.player_hand_item = pItem2;
                        }
                        continue;
                    }
                case 10:
                    {
                        if (value == null)
                        {
                            protocol.pPlayerUpdatedEvent obj9 = new protocol.pPlayerUpdatedEvent();
                            ProtoReader.NoteObject(obj9, reader);
                            value = obj9;
                        }
                        bool flag3 = reader.ReadBoolean();
                        value.is_new = flag3;
                        value.is_newSpecified = true;
                        continue;
                    }
                case 11:
                    {
                        if (value == null)
                        {
                            protocol.pPlayerUpdatedEvent obj10 = new protocol.pPlayerUpdatedEvent();
                            ProtoReader.NoteObject(obj10, reader);
                            value = obj10;
                        }
                        protocol.pStatusEffects pStatusEffects = value.status_effects;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        protocol.pStatusEffects val4 = Read(pStatusEffects, reader);
                        ProtoReader.EndSubItem(token, reader);
                        protocol.pStatusEffects pStatusEffects2 = val4;
                        if ((object)pStatusEffects2 != null)
                        {
                            value.status_effects = pStatusEffects2;
                        }
                        continue;
                    }
            }
            if (value == null)
            {
                protocol.pPlayerUpdatedEvent obj11 = new protocol.pPlayerUpdatedEvent();
                ProtoReader.NoteObject(obj11, reader);
                value = obj11;
            }
            // The unknown field's bytes are consumed and stored on value. Skipping this call would
            // leave the reader positioned inside the field's payload.
            reader.AppendExtensionData(value);
        }
        if (value == null)
        {
            protocol.pPlayerUpdatedEvent obj12 = new protocol.pPlayerUpdatedEvent();
            ProtoReader.NoteObject(obj12, reader);
            value = obj12;
        }
        return value;
    }
    /// <summary>
    /// Writes a pPortalStatusEvent with its single field. is_available is always written, so false
    /// still costs two bytes: the header and a 0.
    /// </summary>
    private static void Write(protocol.pPortalStatusEvent obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pPortalStatusEvent))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pPortalStatusEvent), obj.GetType());
        }
        bool flag = obj.is_available;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(flag, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a pPortalStatusEvent. Field 1 sets is_available, and a repeated field 1 means the last
    /// value wins. All other fields become extension data.
    /// </summary>
    private static protocol.pPortalStatusEvent Read(protocol.pPortalStatusEvent value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (value == null)
                {
                    protocol.pPortalStatusEvent obj = new protocol.pPortalStatusEvent();
                    ProtoReader.NoteObject(obj, reader);
                    value = obj;
                }
                reader.AppendExtensionData(value);
                continue;
            }
            if (value == null)
            {
                protocol.pPortalStatusEvent obj2 = new protocol.pPortalStatusEvent();
                ProtoReader.NoteObject(obj2, reader);
                value = obj2;
            }
            bool flag = reader.ReadBoolean();
            value.is_available = flag;
        }
        if (value == null)
        {
            protocol.pPortalStatusEvent obj3 = new protocol.pPortalStatusEvent();
            ProtoReader.NoteObject(obj3, reader);
            value = obj3;
        }
        return value;
    }
    /// <summary>
    /// Writes a pPositionChangedEvent. The nested position goes as length-delimited field 1, or is
    /// omitted entirely when null, so an event without a position encodes as only its extension
    /// data.
    /// </summary>
    private static void Write(protocol.pPositionChangedEvent obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pPositionChangedEvent))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pPositionChangedEvent), obj.GetType());
        }
        protocol.pMapPosition pMapPosition = obj.player_position;
        if ((object)pMapPosition != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(pMapPosition, writer);
            Write(pMapPosition, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a pPositionChangedEvent, sending field 1 through the nested position Read and keeping
    /// every other field as extension data.
    /// </summary>
    private static protocol.pPositionChangedEvent Read(protocol.pPositionChangedEvent value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (value == null)
                {
                    protocol.pPositionChangedEvent obj = new protocol.pPositionChangedEvent();
                    ProtoReader.NoteObject(obj, reader);
                    value = obj;
                }
                reader.AppendExtensionData(value);
                continue;
            }
            if (value == null)
            {
                protocol.pPositionChangedEvent obj2 = new protocol.pPositionChangedEvent();
                ProtoReader.NoteObject(obj2, reader);
                value = obj2;
            }
            // The existing player_position is passed in, so repeated field 1 entries merge into
            // one position object instead of the last one replacing it.
            protocol.pMapPosition pMapPosition = value.player_position;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            protocol.pMapPosition val = Read(pMapPosition, reader);
            ProtoReader.EndSubItem(token, reader);
            protocol.pMapPosition pMapPosition2 = val;
            if ((object)pMapPosition2 != null)
            {
                value.player_position = pMapPosition2;
            }
        }
        if (value == null)
        {
            protocol.pPositionChangedEvent obj3 = new protocol.pPositionChangedEvent();
            ProtoReader.NoteObject(obj3, reader);
            value = obj3;
        }
        return value;
    }
    /// <summary>
    /// Writes a pPrivateChestUpdatedEvent. The slot is always written, even when 0. The item stack
    /// is written only when non-null, so an emptied slot can be encoded as a slot number without
    /// field 2.
    /// </summary>
    private static void Write(protocol.pPrivateChestUpdatedEvent obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pPrivateChestUpdatedEvent))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pPrivateChestUpdatedEvent), obj.GetType());
        }
        // WriteInt32 uses a plain varint, so a negative slot is sign-extended and takes ten bytes,
        // while slot 5 takes one.
        int num = obj.slot;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        protocol.pItemStack pItemStack = obj.item_stack;
        if ((object)pItemStack != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(pItemStack, writer);
            Write(pItemStack, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a pPrivateChestUpdatedEvent. Field 1 sets the slot. Field 2 merges into any existing
    /// item_stack. Unknown numbers fall through to extension data.
    /// </summary>
    private static protocol.pPrivateChestUpdatedEvent Read(protocol.pPrivateChestUpdatedEvent value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            protocol.pPrivateChestUpdatedEvent obj = new protocol.pPrivateChestUpdatedEvent();
                            ProtoReader.NoteObject(obj, reader);
                            value = obj;
                        }
                        int num = reader.ReadInt32();
                        value.slot = num;
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            protocol.pPrivateChestUpdatedEvent obj2 = new protocol.pPrivateChestUpdatedEvent();
                            ProtoReader.NoteObject(obj2, reader);
                            value = obj2;
                        }
                        // Merging into the current item_stack means a reused value object keeps
                        // stack members that the new data does not mention.
                        protocol.pItemStack pItemStack = value.item_stack;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        protocol.pItemStack val = Read(pItemStack, reader);
                        ProtoReader.EndSubItem(token, reader);
                        protocol.pItemStack pItemStack2 = val;
                        if ((object)pItemStack2 != null)
                        {
                            value.item_stack = pItemStack2;
                        }
                        continue;
                    }
            }
            if (value == null)
            {
                protocol.pPrivateChestUpdatedEvent obj3 = new protocol.pPrivateChestUpdatedEvent();
                ProtoReader.NoteObject(obj3, reader);
                value = obj3;
            }
            reader.AppendExtensionData(value);
        }
        if (value == null)
        {
            protocol.pPrivateChestUpdatedEvent obj4 = new protocol.pPrivateChestUpdatedEvent();
            ProtoReader.NoteObject(obj4, reader);
            value = obj4;
        }
        return value;
    }
    /// <summary>
    /// Writes a pProcess. is_active is always written. Each of start_time and end_time is written
    /// only when its Specified flag is set, so an active process with no end time produces fields 1
    /// and 2 only.
    /// </summary>
    private static void Write(protocol.pProcess obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pProcess))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pProcess), obj.GetType());
        }
        bool flag = obj.is_active;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(flag, writer);
        if (obj.start_timeSpecified)
        {
            long num = obj.start_time;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(num, writer);
        }
        if (obj.end_timeSpecified)
        {
            long num2 = obj.end_time;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt64(num2, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a pProcess. Setting the Specified flag alongside each time value means a decoded
    /// start_time of 0 is still written back by Write.
    /// </summary>
    private static protocol.pProcess Read(protocol.pProcess value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            protocol.pProcess obj = new protocol.pProcess();
                            ProtoReader.NoteObject(obj, reader);
                            value = obj;
                        }
                        bool flag = reader.ReadBoolean();
                        value.is_active = flag;
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            protocol.pProcess obj2 = new protocol.pProcess();
                            ProtoReader.NoteObject(obj2, reader);
                            value = obj2;
                        }
                        long num = reader.ReadInt64();
                        value.start_time = num;
                        value.start_timeSpecified = true;
                        continue;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            protocol.pProcess obj3 = new protocol.pProcess();
                            ProtoReader.NoteObject(obj3, reader);
                            value = obj3;
                        }
                        long num2 = reader.ReadInt64();
                        value.end_time = num2;
                        // The flag is set from presence alone. An end_time field holding 0 becomes
                        // end_time 0 with end_timeSpecified true, unlike an absent field, which
                        // leaves both untouched.
                        value.end_timeSpecified = true;
                        continue;
                    }
            }
            if (value == null)
            {
                protocol.pProcess obj4 = new protocol.pProcess();
                ProtoReader.NoteObject(obj4, reader);
                value = obj4;
            }
            reader.AppendExtensionData(value);
        }
        if (value == null)
        {
            protocol.pProcess obj5 = new protocol.pProcess();
            ProtoReader.NoteObject(obj5, reader);
            value = obj5;
        }
        return value;
    }
    /// <summary>
    /// Writes a pProduct. id and price are always written. The sku and price_string strings are
    /// written only when non-null. revenue_amount and is_visible are written only when their
    /// Specified flags are set. No field 6 is written.
    /// </summary>
    private static void Write(protocol.pProduct obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pProduct))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pProduct), obj.GetType());
        }
        int num = obj.id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        string text = obj.sku;
        if (text != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        float num2 = obj.price;
        // Fixed32 stores the float as four raw IEEE 754 bytes instead of a varint. A price of
        // 0.99f therefore always takes a one-byte header plus four bytes.
        ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(num2, writer);
        string text2 = obj.price_string;
        if (text2 != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(text2, writer);
        }
        if (obj.revenue_amountSpecified)
        {
            long num3 = obj.revenue_amount;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt64(num3, writer);
        }
        if (obj.is_visibleSpecified)
        {
            bool flag = obj.is_visible;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(flag, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a pProduct. Each known field overwrites its member. Strings are kept only when
    /// non-null. Field 6, like any other unknown number, goes to extension data.
    /// </summary>
    private static protocol.pProduct Read(protocol.pProduct value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            protocol.pProduct obj = new protocol.pProduct();
                            ProtoReader.NoteObject(obj, reader);
                            value = obj;
                        }
                        int num = reader.ReadInt32();
                        value.id = num;
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            protocol.pProduct obj2 = new protocol.pProduct();
                            ProtoReader.NoteObject(obj2, reader);
                            value = obj2;
                        }
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            value.sku = text;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            protocol.pProduct obj3 = new protocol.pProduct();
                            ProtoReader.NoteObject(obj3, reader);
                            value = obj3;
                        }
                        // ReadSingle matches the Fixed32 encoding used by Write. A sender using a
                        // different wire type for field 3 would not match this decoding.
                        float num2 = reader.ReadSingle();
                        value.price = num2;
                        continue;
                    }
                case 4:
                    {
                        if (value == null)
                        {
                            protocol.pProduct obj4 = new protocol.pProduct();
                            ProtoReader.NoteObject(obj4, reader);
                            value = obj4;
                        }
                        string text2 = reader.ReadString();
                        if (text2 != null)
                        {
                            value.price_string = text2;
                        }
                        continue;
                    }
                case 5:
                    {
                        if (value == null)
                        {
                            protocol.pProduct obj5 = new protocol.pProduct();
                            ProtoReader.NoteObject(obj5, reader);
                            value = obj5;
                        }
                        // The Specified flag is set together with the value. A revenue of 0 that
                        // was present in the input is written out again by Write.
                        long num3 = reader.ReadInt64();
                        value.revenue_amount = num3;
                        value.revenue_amountSpecified = true;
                        continue;
                    }
                case 7:
                    {
                        if (value == null)
                        {
                            protocol.pProduct obj6 = new protocol.pProduct();
                            ProtoReader.NoteObject(obj6, reader);
                            value = obj6;
                        }
                        bool flag = reader.ReadBoolean();
                        value.is_visible = flag;
                        value.is_visibleSpecified = true;
                        continue;
                    }
            }
            if (value == null)
            {
                protocol.pProduct obj7 = new protocol.pProduct();
                ProtoReader.NoteObject(obj7, reader);
                value = obj7;
            }
            reader.AppendExtensionData(value);
        }
        if (value == null)
        {
            protocol.pProduct obj8 = new protocol.pProduct();
            ProtoReader.NoteObject(obj8, reader);
            value = obj8;
        }
        return value;
    }
    /// <summary>
    /// Writes the products list as a non-packed repeated field. Each product gets its own field-1
    /// header and length prefix, so three products produce three separate field-1 entries.
    /// </summary>
    private static void Write(protocol.pProductsUpdatedEvent obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pProductsUpdatedEvent))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pProductsUpdatedEvent), obj.GetType());
        }
        List<protocol.pProduct> list = obj.products;
        // A null list and an empty list both write no field 1, so a reader cannot tell them apart.
        if (list != null)
        {
            List<protocol.pProduct> list2 = list;
            // Every element must be non-null. The pProduct Write starts by calling GetType on its
            // argument.
            foreach (protocol.pProduct item in list2)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a pProductsUpdatedEvent. Runs of field 1 are decoded as products and added to a list.
    /// All other fields are kept as extension data.
    /// </summary>
    private static protocol.pProductsUpdatedEvent Read(protocol.pProductsUpdatedEvent value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (value == null)
                {
                    protocol.pProductsUpdatedEvent obj = new protocol.pProductsUpdatedEvent();
                    ProtoReader.NoteObject(obj, reader);
                    value = obj;
                }
                reader.AppendExtensionData(value);
                continue;
            }
            if (value == null)
            {
                protocol.pProductsUpdatedEvent obj2 = new protocol.pProductsUpdatedEvent();
                ProtoReader.NoteObject(obj2, reader);
                value = obj2;
            }
            List<protocol.pProduct> list = value.products;
            if (list == null)
            {
                list = new List<protocol.pProduct>();
            }
            // The field number is recorded so the inner loop can keep consuming consecutive
            // field-1 entries. TryReadFieldHeader only advances when the next header has the same
            // number; otherwise control returns to the outer while.
            int fieldNumber = reader.FieldNumber;
            do
            {
                List<protocol.pProduct> list2 = list;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                // Each element is read into a null target, so every entry becomes a new pProduct,
                // even if the list already holds products.
                protocol.pProduct pProduct = Read((protocol.pProduct)null, reader);
                ProtoReader.EndSubItem(token, reader);
                // Products are added in stream order. With an existing products list, new entries
                // are appended after the current ones rather than replacing them.
                list2.Add(pProduct);
            }
            while (reader.TryReadFieldHeader(fieldNumber));
        }
        if (value == null)
        {
            protocol.pProductsUpdatedEvent obj3 = new protocol.pProductsUpdatedEvent();
            ProtoReader.NoteObject(obj3, reader);
            value = obj3;
        }
        return value;
    }
    /// <summary>
    /// Writes a pProjectileEntity. The two nested messages are written only when non-null.
    /// ticks_since_shot, is_stuck and shooter_id are always written, and is_fast only when
    /// is_fastSpecified is set.
    /// </summary>
    private static void Write(protocol.pProjectileEntity obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.pProjectileEntity))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pProjectileEntity), obj.GetType());
        }
        protocol.pMapPosition pMapPosition = obj.initial_position;
        if ((object)pMapPosition != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(pMapPosition, writer);
            Write(pMapPosition, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        protocol.pVector pVector = obj.initial_velocity;
        if ((object)pVector != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(pVector, writer);
            Write(pVector, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        double num = obj.ticks_since_shot;
        // Fixed64 writes the double as eight raw bytes, so ticks_since_shot always costs nine
        // bytes including its one-byte header, whatever its value.
        ProtoWriter.WriteFieldHeader(3, WireType.Fixed64, writer);
        ProtoWriter.WriteDouble(num, writer);
        bool flag = obj.is_stuck;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(flag, writer);
        long num2 = obj.shooter_id;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        // shooter_id is written unconditionally. A value of 0 still appears on the wire as field 5
        // with a single 0 byte.
        ProtoWriter.WriteInt64(num2, writer);
        if (obj.is_fastSpecified)
        {
            bool flag2 = obj.is_fast;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(flag2, writer);
        }
        // Extension data comes last, after field 6, so it follows every known field.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}
