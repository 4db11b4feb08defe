/*
 * Reads and writes the protocol-buffer wire form of friend, chat, friendship, furnace and
 * portal-direction messages as static Write and Read overloads on this type model. Each Write
 * first rejects any runtime type other than the exact declared one. It then emits each known field
 * with its header in field-number order and finishes with any unknown fields kept on the instance.
 * Each Read loops over field headers until the message or current sub-item ends, creates and
 * registers the instance on first use, and keeps unrecognised fields as extension data so a later
 * Write sends them again. Nested pUserInfo, pProcess and pItem values go through overloads of the
 * same Write and Read, framed by sub-item tokens.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class LorleTix : TypeModel
{
    /// <summary>
    /// Merges fields from the reader into instance, or into a new object when instance is null.
    /// Fields absent from the input leave existing values unchanged, and a later occurrence of the
    /// same field overwrites an earlier one.
    /// </summary>
    private static global::protocol.pFriendChatAction Read(global::protocol.pFriendChatAction instance, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader yields the next field number, or zero at the end of the message or of
        // the current sub-item, and that zero ends the loop.
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num)
        {
            case 1: {
                // Creation happens lazily inside each case, and NoteObject registers the object
                // with the reader before any field is stored. The reader's object tracking
                // therefore refers to the same instance that is returned.
                if (instance == null) { instance = new global::protocol.pFriendChatAction(); ProtoReader.NoteObject(instance, source); }
                // Field 1 with value 5 arrives as the bytes 08 05. Tag 8 is (1 << 3) | 0, meaning
                // field 1 with varint wire type 0, and it is followed by the value.
                long val = source.ReadInt64(); instance.target_user_id = val;
                break;
            }
            case 2: {
                if (instance == null) { instance = new global::protocol.pFriendChatAction(); ProtoReader.NoteObject(instance, source); }
                // If the reader yields null, the previous message is kept; any other string,
                // including an empty one, replaces it.
                string val = source.ReadString(); if (val != null) instance.message = val;
                break;
            }
            default: {
                if (instance == null) { instance = new global::protocol.pFriendChatAction(); ProtoReader.NoteObject(instance, source); }
                // Unknown field numbers are copied into the instance's extension data instead of
                // being dropped. Reserialising the object therefore still carries them.
                source.AppendExtensionData(instance);
                break;
            }
        }
        // An input with no fields reaches this point with instance still null. A default object is
        // created and registered here, so the method never returns null.
        if (instance == null) { ProtoReader.NoteObject(instance = new global::protocol.pFriendChatAction(), source); }
        return instance;
    }
    /// <summary>
    /// Writes source_user_id as varint field 1, then message as length-delimited field 2, then any
    /// retained unknown fields.
    /// </summary>
    private static void Write(global::protocol.pFriendChatEvent instance, ProtoBuf.ProtoWriter dest)
    {
        // A derived instance is rejected with an exception before any byte is written, because
        // only the fields declared on this exact type are emitted.
        if (((object) instance).GetType() != typeof(global::protocol.pFriendChatEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pFriendChatEvent), ((object) instance).GetType());
        long val0 = instance.source_user_id;
        // The id is written unconditionally, so a zero id still appears on the wire as 08 00
        // rather than being omitted.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);ProtoWriter.WriteInt64(val0, dest);
        string val1 = instance.message;
        // A null message writes no header at all. A reader then sees field 2 as absent and keeps
        // its default or prior value.
        if (val1 != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);ProtoWriter.WriteString(val1, dest);
        }
        // Extension data collected by an earlier Read is emitted last, after all known fields.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Follows the same pattern as the chat-action reader, but field 1 is stored into
    /// source_user_id. Lazy creation, merging and extension handling work identically.
    /// </summary>
    private static global::protocol.pFriendChatEvent Read(global::protocol.pFriendChatEvent instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num)
        {
            case 1: {
                if (instance == null) { instance = new global::protocol.pFriendChatEvent(); ProtoReader.NoteObject(instance, source); }
                long val = source.ReadInt64(); instance.source_user_id = val;
                break;
            }
            case 2: {
                if (instance == null) { instance = new global::protocol.pFriendChatEvent(); ProtoReader.NoteObject(instance, source); }
                string val = source.ReadString(); if (val != null) instance.message = val;
                break;
            }
            default: {
                if (instance == null) { instance = new global::protocol.pFriendChatEvent(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if (instance == null) { ProtoReader.NoteObject(instance = new global::protocol.pFriendChatEvent(), source); }
        return instance;
    }
    /// <summary>
    /// Writes each element of approved as its own field-1 entry and each element of pending as its
    /// own field-2 entry. A null or empty list contributes no bytes, so a reader cannot tell the
    /// two apart.
    /// </summary>
    private static void Write(global::protocol.pFriendListEvent instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object) instance).GetType() != typeof(global::protocol.pFriendListEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pFriendListEvent), ((object) instance).GetType());
        List<global::protocol.pUserInfo> list0 = instance.approved;
        if (list0 != null) foreach (global::protocol.pUserInfo val in list0) {
            // StartSubItem and EndSubItem frame the nested user so the writer can emit the length
            // prefix that wire type 2 requires. Each token must be closed before the next header
            // is written.
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);SubItemToken token = ProtoWriter.StartSubItem(val, dest);LorleTix.Write(val, dest);ProtoWriter.EndSubItem(token, dest);
        }
        List<global::protocol.pUserInfo> list1 = instance.pending;
        if (list1 != null) foreach (global::protocol.pUserInfo val in list1) {
            // Pending users use the same framing as approved ones and differ only in field number
            // 2.
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);SubItemToken token = ProtoWriter.StartSubItem(val, dest);LorleTix.Write(val, dest);ProtoWriter.EndSubItem(token, dest);
        }
        // Unknown fields retained from an earlier read follow both lists.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the two repeated user fields, gathering consecutive entries of one field in a single
    /// pass through the inner loop.
    /// </summary>
    private static global::protocol.pFriendListEvent Read(global::protocol.pFriendListEvent instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num)
        {
            case 1: {
                if (instance == null) { instance = new global::protocol.pFriendListEvent(); ProtoReader.NoteObject(instance, source); }
                List<global::protocol.pUserInfo> list = instance.approved;
                if (list == null) list = new List<global::protocol.pUserInfo>();
                // Captures the current field number, here 1, so the loop below can check whether
                // the next header repeats it.
                int field = source.FieldNumber;
                // Each item is read with a null starting value, so every entry becomes a separate
                // pUserInfo. TryReadFieldHeader consumes the next header only when it has the same
                // field number. For input 1,1,2 the first two users are read here, and field 2 is
                // left for the outer loop.
                do { SubItemToken token = ProtoReader.StartSubItem(source); global::protocol.pUserInfo item = LorleTix.Read((global::protocol.pUserInfo)null, source); ProtoReader.EndSubItem(token, source); list.Add(item); } while (source.TryReadFieldHeader(field));
                break;
            }
            case 2: {
                if (instance == null) { instance = new global::protocol.pFriendListEvent(); ProtoReader.NoteObject(instance, source); }
                List<global::protocol.pUserInfo> list = instance.pending;
                if (list == null) list = new List<global::protocol.pUserInfo>();
                // Repeats the field-1 steps for field 2, and the run check again compares against
                // the captured number.
                int field = source.FieldNumber;
                do { SubItemToken token = ProtoReader.StartSubItem(source); global::protocol.pUserInfo item = LorleTix.Read((global::protocol.pUserInfo)null, source); ProtoReader.EndSubItem(token, source); list.Add(item); } while (source.TryReadFieldHeader(field));
                break;
            }
            default: {
                if (instance == null) { instance = new global::protocol.pFriendListEvent(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if (instance == null) { ProtoReader.NoteObject(instance = new global::protocol.pFriendListEvent(), source); }
        return instance;
    }
    /// <summary>
    /// The only field is the optional source user. It is omitted entirely when null, so an event
    /// without a user writes only extension data.
    /// </summary>
    private static void Write(global::protocol.pFriendshipCancelledEvent instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object) instance).GetType() != typeof(global::protocol.pFriendshipCancelledEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pFriendshipCancelledEvent), ((object) instance).GetType());
        global::protocol.pUserInfo val = instance.source;
        if (val != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);SubItemToken token = ProtoWriter.StartSubItem(val, dest);LorleTix.Write(val, dest);ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the cancelled-friendship event, whose only known field is the nested source user.
    /// </summary>
    private static global::protocol.pFriendshipCancelledEvent Read(global::protocol.pFriendshipCancelledEvent instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num)
        {
            case 1: {
                if (instance == null) { instance = new global::protocol.pFriendshipCancelledEvent(); ProtoReader.NoteObject(instance, source); }
                // The current source is passed into the nested Read, so a repeated field 1 merges
                // into the existing user instead of replacing it, following protobuf rules for
                // embedded messages.
                global::protocol.pUserInfo val = instance.source;
                SubItemToken token = ProtoReader.StartSubItem(source); val = LorleTix.Read(val, source); ProtoReader.EndSubItem(token, source);
                // A null result leaves the earlier source in place rather than clearing it.
                if (val != null) instance.source = val;
                break;
            }
            default: {
                if (instance == null) { instance = new global::protocol.pFriendshipCancelledEvent(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if (instance == null) { ProtoReader.NoteObject(instance = new global::protocol.pFriendshipCancelledEvent(), source); }
        return instance;
    }
    /// <summary>
    /// Both fields are always written, so a rejection is sent explicitly. Target 7 rejected becomes
    /// 08 07 10 00, where 0x10 is field 2 with varint wire type.
    /// </summary>
    private static void Write(global::protocol.pFriendshipReplyAction instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object) instance).GetType() != typeof(global::protocol.pFriendshipReplyAction)) TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pFriendshipReplyAction), ((object) instance).GetType());
        long val0 = instance.target_user_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);ProtoWriter.WriteInt64(val0, dest);
        bool val1 = instance.is_accepted;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);ProtoWriter.WriteBoolean(val1, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads target_user_id and is_accepted. Each one is a plain assignment, so the last occurrence
    /// in the input wins.
    /// </summary>
    private static global::protocol.pFriendshipReplyAction Read(global::protocol.pFriendshipReplyAction instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num)
        {
            case 1: {
                if (instance == null) { instance = new global::protocol.pFriendshipReplyAction(); ProtoReader.NoteObject(instance, source); }
                long val = source.ReadInt64(); instance.target_user_id = val;
                break;
            }
            case 2: {
                if (instance == null) { instance = new global::protocol.pFriendshipReplyAction(); ProtoReader.NoteObject(instance, source); }
                bool val = source.ReadBoolean(); instance.is_accepted = val;
                break;
            }
            default: {
                if (instance == null) { instance = new global::protocol.pFriendshipReplyAction(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if (instance == null) { ProtoReader.NoteObject(instance = new global::protocol.pFriendshipReplyAction(), source); }
        return instance;
    }
    /// <summary>
    /// The source user is optional and omitted when null. is_accepted is always written, even when
    /// false.
    /// </summary>
    private static void Write(global::protocol.pFriendshipReplyEvent instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object) instance).GetType() != typeof(global::protocol.pFriendshipReplyEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pFriendshipReplyEvent), ((object) instance).GetType());
        global::protocol.pUserInfo val0 = instance.source;
        if (val0 != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);SubItemToken token = ProtoWriter.StartSubItem(val0, dest);LorleTix.Write(val0, dest);ProtoWriter.EndSubItem(token, dest);
        }
        bool val1 = instance.is_accepted;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);ProtoWriter.WriteBoolean(val1, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Combines the merge-on-read handling of a nested source user with a plain boolean field 2.
    /// </summary>
    private static global::protocol.pFriendshipReplyEvent Read(global::protocol.pFriendshipReplyEvent instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num)
        {
            case 1: {
                if (instance == null) { instance = new global::protocol.pFriendshipReplyEvent(); ProtoReader.NoteObject(instance, source); }
                global::protocol.pUserInfo val = instance.source;
                SubItemToken token = ProtoReader.StartSubItem(source); val = LorleTix.Read(val, source); ProtoReader.EndSubItem(token, source);
                if (val != null) instance.source = val;
                break;
            }
            case 2: {
                if (instance == null) { instance = new global::protocol.pFriendshipReplyEvent(); ProtoReader.NoteObject(instance, source); }
                bool val = source.ReadBoolean(); instance.is_accepted = val;
                break;
            }
            default: {
                if (instance == null) { instance = new global::protocol.pFriendshipReplyEvent(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if (instance == null) { ProtoReader.NoteObject(instance = new global::protocol.pFriendshipReplyEvent(), source); }
        return instance;
    }
    /// <summary>
    /// Writes message only when messageSpecified is true and the string is not null. With the flag
    /// false, even a set message is left off the wire.
    /// </summary>
    private static void Write(global::protocol.pFriendshipRequestAction instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object) instance).GetType() != typeof(global::protocol.pFriendshipRequestAction)) TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pFriendshipRequestAction), ((object) instance).GetType());
        long val0 = instance.target_user_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);ProtoWriter.WriteInt64(val0, dest);
        bool _s1 = instance.messageSpecified;
        if (_s1) {
            string val1 = instance.message;
            if (val1 != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);ProtoWriter.WriteString(val1, dest);
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the friendship request. Field 2 sets both the message and its presence flag.
    /// </summary>
    private static global::protocol.pFriendshipRequestAction Read(global::protocol.pFriendshipRequestAction instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num)
        {
            case 1: {
                if (instance == null) { instance = new global::protocol.pFriendshipRequestAction(); ProtoReader.NoteObject(instance, source); }
                long val = source.ReadInt64(); instance.target_user_id = val;
                break;
            }
            case 2: {
                if (instance == null) { instance = new global::protocol.pFriendshipRequestAction(); ProtoReader.NoteObject(instance, source); }
                string val = source.ReadString(); if (val != null) instance.message = val;
                // The flag is set whenever field 2 appears, including when the string itself was
                // left unchanged. A read-then-write round trip therefore re-emits field 2.
                instance.messageSpecified = true;
                break;
            }
            default: {
                if (instance == null) { instance = new global::protocol.pFriendshipRequestAction(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if (instance == null) { ProtoReader.NoteObject(instance = new global::protocol.pFriendshipRequestAction(), source); }
        return instance;
    }
    /// <summary>
    /// Combines the optional nested source user with the flag-gated message used by the request
    /// action.
    /// </summary>
    private static void Write(global::protocol.pFriendshipRequestEvent instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object) instance).GetType() != typeof(global::protocol.pFriendshipRequestEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pFriendshipRequestEvent), ((object) instance).GetType());
        global::protocol.pUserInfo val0 = instance.source;
        if (val0 != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);SubItemToken token = ProtoWriter.StartSubItem(val0, dest);LorleTix.Write(val0, dest);ProtoWriter.EndSubItem(token, dest);
        }
        // Field 2 requires both messageSpecified and a non-null string. If either is missing,
        // nothing is written for it.
        bool _s1 = instance.messageSpecified;
        if (_s1) {
            string val1 = instance.message;
            if (val1 != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);ProtoWriter.WriteString(val1, dest);
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the request event, merging a repeated field 1 into the existing source user.
    /// </summary>
    private static global::protocol.pFriendshipRequestEvent Read(global::protocol.pFriendshipRequestEvent instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num)
        {
            case 1: {
                if (instance == null) { instance = new global::protocol.pFriendshipRequestEvent(); ProtoReader.NoteObject(instance, source); }
                global::protocol.pUserInfo val = instance.source;
                SubItemToken token = ProtoReader.StartSubItem(source); val = LorleTix.Read(val, source); ProtoReader.EndSubItem(token, source);
                if (val != null) instance.source = val;
                break;
            }
            case 2: {
                if (instance == null) { instance = new global::protocol.pFriendshipRequestEvent(); ProtoReader.NoteObject(instance, source); }
                string val = source.ReadString(); if (val != null) instance.message = val;
                // Marks the message as present so that writing this object again sends field 2
                // back out.
                instance.messageSpecified = true;
                break;
            }
            default: {
                if (instance == null) { instance = new global::protocol.pFriendshipRequestEvent(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if (instance == null) { ProtoReader.NoteObject(instance = new global::protocol.pFriendshipRequestEvent(), source); }
        return instance;
    }
    /// <summary>
    /// Sends is_online only when is_onlineSpecified is true. A receiver can then tell an explicit
    /// false, which is present on the wire, from no report, which is absent.
    /// </summary>
    private static void Write(global::protocol.pFriendUpdatedEvent instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object) instance).GetType() != typeof(global::protocol.pFriendUpdatedEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pFriendUpdatedEvent), ((object) instance).GetType());
        global::protocol.pUserInfo val0 = instance.source;
        if (val0 != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);SubItemToken token = ProtoWriter.StartSubItem(val0, dest);LorleTix.Write(val0, dest);ProtoWriter.EndSubItem(token, dest);
        }
        bool _s2 = instance.is_onlineSpecified;
        if (_s2) {
            bool val1 = instance.is_online;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);ProtoWriter.WriteBoolean(val1, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the friend update, merging the source user and recording whether is_online was
    /// supplied.
    /// </summary>
    private static global::protocol.pFriendUpdatedEvent Read(global::protocol.pFriendUpdatedEvent instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num)
        {
            case 1: {
                if (instance == null) { instance = new global::protocol.pFriendUpdatedEvent(); ProtoReader.NoteObject(instance, source); }
                global::protocol.pUserInfo val = instance.source;
                SubItemToken token = ProtoReader.StartSubItem(source); val = LorleTix.Read(val, source); ProtoReader.EndSubItem(token, source);
                if (val != null) instance.source = val;
                break;
            }
            case 2: {
                if (instance == null) { instance = new global::protocol.pFriendUpdatedEvent(); ProtoReader.NoteObject(instance, source); }
                bool val = source.ReadBoolean(); instance.is_online = val;
                // Setting the flag here is what lets Write re-emit field 2. Without it, a received
                // false would be dropped on the next write.
                instance.is_onlineSpecified = true;
                break;
            }
            default: {
                if (instance == null) { instance = new global::protocol.pFriendUpdatedEvent(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if (instance == null) { ProtoReader.NoteObject(instance = new global::protocol.pFriendUpdatedEvent(), source); }
        return instance;
    }
    /// <summary>
    /// Writes the two optional process sub-messages as fields 1 and 2. Either is omitted when null,
    /// and the two are independent.
    /// </summary>
    private static void Write(global::protocol.pFurnace instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object) instance).GetType() != typeof(global::protocol.pFurnace)) TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pFurnace), ((object) instance).GetType());
        global::protocol.pProcess val0 = instance.fuel_burning_process;
        if (val0 != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);SubItemToken token = ProtoWriter.StartSubItem(val0, dest);LorleTix.Write(val0, dest);ProtoWriter.EndSubItem(token, dest);
        }
        global::protocol.pProcess val1 = instance.item_burning_process;
        if (val1 != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);SubItemToken token = ProtoWriter.StartSubItem(val1, dest);LorleTix.Write(val1, dest);ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads both process fields. Each nested Read starts from the current value so repeated
    /// occurrences merge.
    /// </summary>
    private static global::protocol.pFurnace Read(global::protocol.pFurnace instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num)
        {
            case 1: {
                if (instance == null) { instance = new global::protocol.pFurnace(); ProtoReader.NoteObject(instance, source); }
                global::protocol.pProcess val = instance.fuel_burning_process;
                SubItemToken token = ProtoReader.StartSubItem(source); val = LorleTix.Read(val, source); ProtoReader.EndSubItem(token, source);
                // Assigns only a non-null result, so an existing process is never cleared by this
                // step.
                if (val != null) instance.fuel_burning_process = val;
                break;
            }
            case 2: {
                if (instance == null) { instance = new global::protocol.pFurnace(); ProtoReader.NoteObject(instance, source); }
                global::protocol.pProcess val = instance.item_burning_process;
                SubItemToken token = ProtoReader.StartSubItem(source); val = LorleTix.Read(val, source); ProtoReader.EndSubItem(token, source);
                if (val != null) instance.item_burning_process = val;
                break;
            }
            default: {
                if (instance == null) { instance = new global::protocol.pFurnace(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if (instance == null) { ProtoReader.NoteObject(instance = new global::protocol.pFurnace(), source); }
        return instance;
    }
    /// <summary>
    /// Writes the optional ingredient and result items as fields 1 and 2. It then writes the
    /// ingredient_requires_metadata boolean as field 3 unconditionally.
    /// </summary>
    private static void Write(global::protocol.pFurnaceRecipe instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object) instance).GetType() != typeof(global::protocol.pFurnaceRecipe)) TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pFurnaceRecipe), ((object) instance).GetType());
        global::protocol.pItem val0 = instance.ingredient;
        if (val0 != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);SubItemToken token = ProtoWriter.StartSubItem(val0, dest);LorleTix.Write(val0, dest);ProtoWriter.EndSubItem(token, dest);
        }
        global::protocol.pItem val1 = instance.result;
        if (val1 != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);SubItemToken token = ProtoWriter.StartSubItem(val1, dest);LorleTix.Write(val1, dest);ProtoWriter.EndSubItem(token, dest);
        }
        bool val2 = instance.ingredient_requires_metadata;
        // Field 3 is sent even when false, as 18 00, where 0x18 is (3 << 3) | 0.
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);ProtoWriter.WriteBoolean(val2, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the recipe. Items merge into existing values, and the boolean is overwritten by each
    /// occurrence.
    /// </summary>
    private static global::protocol.pFurnaceRecipe Read(global::protocol.pFurnaceRecipe instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num)
        {
            case 1: {
                if (instance == null) { instance = new global::protocol.pFurnaceRecipe(); ProtoReader.NoteObject(instance, source); }
                global::protocol.pItem val = instance.ingredient;
                SubItemToken token = ProtoReader.StartSubItem(source); val = LorleTix.Read(val, source); ProtoReader.EndSubItem(token, source);
                if (val != null) instance.ingredient = val;
                break;
            }
            case 2: {
                if (instance == null) { instance = new global::protocol.pFurnaceRecipe(); ProtoReader.NoteObject(instance, source); }
                global::protocol.pItem val = instance.result;
                SubItemToken token = ProtoReader.StartSubItem(source); val = LorleTix.Read(val, source); ProtoReader.EndSubItem(token, source);
                if (val != null) instance.result = val;
                break;
            }
            case 3: {
                if (instance == null) { instance = new global::protocol.pFurnaceRecipe(); ProtoReader.NoteObject(instance, source); }
                bool val = source.ReadBoolean(); instance.ingredient_requires_metadata = val;
                break;
            }
            default: {
                if (instance == null) { instance = new global::protocol.pFurnaceRecipe(); ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if (instance == null) { ProtoReader.NoteObject(instance = new global::protocol.pFurnaceRecipe(), source); }
        return instance;
    }
    /// <summary>
    /// Writes direction as varint field 1 using fixed wire numbers: NORTH 1, WEST 2, SOUTH 3, EAST
    /// 4. The switch maps enum members to these numbers by name, so the wire values do not depend
    /// on the enum's own numeric values.
    /// </summary>
    private static void Write(global::protocol.pGetPortalStatusAction instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object) instance).GetType() != typeof(global::protocol.pGetPortalStatusAction)) TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pGetPortalStatusAction), ((object) instance).GetType());
        global::protocol.pDirection val0 = instance.direction;
        // The header is written before the value is checked. An unmapped direction therefore
        // throws after field 1's header is already in the output.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (val0)
        {
            case global::protocol.pDirection.NORTH: ProtoWriter.WriteInt32(1, dest); break;
            case global::protocol.pDirection.WEST: ProtoWriter.WriteInt32(2, dest); break;
            case global::protocol.pDirection.SOUTH: ProtoWriter.WriteInt32(3, dest); break;
            case global::protocol.pDirection.EAST: ProtoWriter.WriteInt32(4, dest); break;
            // Any value outside the four named members, such as an arbitrary integer cast to
            // pDirection, makes ThrowEnumException raise instead of writing a number.
            default: ProtoWriter.ThrowEnumException(dest, val0); break;
        }
        // This step is reached only for a mapped direction and appends any unknown fields retained
        // on the instance.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
}
