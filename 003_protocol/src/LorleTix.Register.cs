/*
 * Converts register actions and register-failure events between their object form and the protocol
 * buffer wire format, without reflection, as part of the serializer model that the surrounding
 * partial class provides. Each message type has a Write that emits its fields in ascending field
 * number, mapping enum members to fixed wire integers. Each also has a Read that loops over field
 * headers until the message ends, filling a passed-in object or creating one on the first field.
 * Nested credentials messages are framed as length-delimited sub-items and handed to the Write and
 * Read overloads for their own types. Unknown fields are kept as extension data on read and
 * appended again on write, so fields this code does not model survive a round trip.
 */
using System;
using System.Collections.Generic;

using global::ProtoBuf;
using global::ProtoBuf.Meta;

/// <summary>
/// An optimised serializer class with no support for reflection or reference semantics
/// </summary>
public sealed partial class LorleTix : TypeModel
{
    /// <summary>
    /// Emits a pRegisterAction as field 1, the credentials type as a varint. Fields 2 and 3 follow
    /// only when their credential objects are non-null. A null nested object writes nothing at all,
    /// so the reader sees that field as absent rather than empty.
    /// </summary>
    private static void Write(global::protocol.pRegisterAction obj, global::ProtoBuf.ProtoWriter dest)
    {
        // Exact-type check: an instance of a subclass would carry members this writer does not
        // know, so it throws instead of writing a partial message. The cast to object makes this a
        // plain reference comparison of the two Type instances.
        if((object)obj.GetType() != typeof(global::protocol.pRegisterAction)) TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pRegisterAction), obj.GetType());
        // serialize type:
        {
            global::protocol.pCredentialsType val = obj.type;
            // The type field is written unconditionally, even when it holds the enum's default
            // value, so a written pRegisterAction always carries field 1.
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            // Members map to fixed wire numbers, not to their underlying integers: GUEST writes 1
            // and FACEBOOK writes 2. Any other value, such as an integer cast to the enum that
            // matches no member, throws.
            switch(val)
            {
                case global::protocol.pCredentialsType.GUEST: ProtoWriter.WriteInt32(1, dest); break;
                case global::protocol.pCredentialsType.FACEBOOK: ProtoWriter.WriteInt32(2, dest); break;
                default: ProtoWriter.ThrowEnumException(dest, val); break;
            }
        }
        // serialize guest_register_credentials:
        if(obj.guest_register_credentials != null)
        {
            var tmp = obj.guest_register_credentials;
            // Wire type String means length-delimited. StartSubItem sets up the length prefix and
            // EndSubItem completes it once the nested bytes are written, so the two calls must
            // always be paired around the nested Write.
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            var token = ProtoWriter.StartSubItem(tmp, dest);
            // Overload resolution picks the Write for the guest credentials' own type, which
            // writes that object's fields inside the open sub-item.
            Write(tmp, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        // serialize facebook_register_credentials:
        if(obj.facebook_register_credentials != null)
        {
            var tmp = obj.facebook_register_credentials;
            // Same framing as field 2, under field number 3. If both credential objects are set,
            // both are written, guest first, and nothing here enforces that they agree with the
            // type field.
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            var token = ProtoWriter.StartSubItem(tmp, dest);
            Write(tmp, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        // Appends any unknown fields captured when this object was read, after the known ones. A
        // message from a peer with extra fields therefore keeps them when re-sent.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Fills obj when one is given, or creates one lazily, and returns it. Passing an existing
    /// object merges into it: scalar fields are overwritten and nested messages are read into the
    /// instances already present. ReadFieldHeader returns 0 at the end of the message or of the
    /// current sub-item, and that ends the loop.
    /// </summary>
    private static global::protocol.pRegisterAction Read(global::protocol.pRegisterAction obj, global::ProtoBuf.ProtoReader source)
    {
        // Holds the field number of the header just read; it drives the switch below.
        int _;
        // The field is only assigned when field 1 is present, so a message without it leaves
        // obj.type as the object already holds it.
        global::protocol.pCredentialsType type = default(global::protocol.pCredentialsType);
        while((_ = source.ReadFieldHeader()) > 0)
        {
            switch(_)
            {
                case 1:
                    // NoteObject registers the new instance with the reader before its fields are
                    // filled. Every case repeats this null check because any field may be the
                    // first to arrive.
                    if(obj == null) ProtoReader.NoteObject(obj=new global::protocol.pRegisterAction(), source);
                    var tmp_type = source.ReadInt32();
                    // Reverses the Write mapping: wire 1 becomes GUEST and 2 becomes FACEBOOK. Any
                    // other number, for example 3 or 0, throws instead of storing a value that is
                    // not a member.
                    switch(tmp_type)
                    {
                        case 1: type = global::protocol.pCredentialsType.GUEST; break;
                        case 2: type = global::protocol.pCredentialsType.FACEBOOK; break;
                        default: source.ThrowEnumException(typeof(global::protocol.pCredentialsType), tmp_type); break;
                    }
                    // Each occurrence of field 1 overwrites obj.type, so if the field appears
                    // twice the last one wins, as protocol buffers require for scalar fields.
                    obj.type = type;
                    break;
                case 2:
                    if(obj == null) ProtoReader.NoteObject(obj=new global::protocol.pRegisterAction(), source);
                    // The existing guest credentials, possibly null, are passed in. A second
                    // occurrence of field 2 then merges into the same object instead of replacing
                    // it.
                    var tmp_guest_register_credentials = obj.guest_register_credentials;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes, so the nested Read's loop stops at the end of the sub-message.
                    // EndSubItem checks that the length was fully consumed and restores the outer
                    // limit.
                    var token_guest_register_credentials = ProtoReader.StartSubItem(source);
                    var read_guest_register_credentials = global::LorleTix.Read(tmp_guest_register_credentials, source);
                    ProtoReader.EndSubItem(token_guest_register_credentials, source);
                    // Only a non-null result is assigned, so a value already on obj is never
                    // cleared here.
                    if(read_guest_register_credentials != null) obj.guest_register_credentials = read_guest_register_credentials;
                    break;
                case 3:
                    if(obj == null) ProtoReader.NoteObject(obj=new global::protocol.pRegisterAction(), source);
                    // Same pattern as field 2: existing facebook credentials are merged into,
                    // framed by a sub-item, and assigned only when the nested Read returns an
                    // object.
                    var tmp_facebook_register_credentials = obj.facebook_register_credentials;
                    var token_facebook_register_credentials = ProtoReader.StartSubItem(source);
                    var read_facebook_register_credentials = global::LorleTix.Read(tmp_facebook_register_credentials, source);
                    ProtoReader.EndSubItem(token_facebook_register_credentials, source);
                    if(read_facebook_register_credentials != null) obj.facebook_register_credentials = read_facebook_register_credentials;
                    break;
                default:
                    // Unknown field numbers, for example 4, are not just skipped. They are stored
                    // on obj as extension data, which is why obj has to exist before
                    // AppendExtensionData is called.
                    if(obj == null) ProtoReader.NoteObject(obj=new global::protocol.pRegisterAction(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // A zero-length message has no fields, so the loop body never runs. This line still
        // returns a new, registered instance rather than null, with every member as the
        // constructor left it.
        if(obj == null) ProtoReader.NoteObject(obj=new global::protocol.pRegisterAction(), source);
        return obj;
    }
    /// <summary>
    /// Emits error_code as field 1, then each suggested nickname as its own field 2 entry. This is
    /// the unpacked encoding of a repeated string field.
    /// </summary>
    private static void Write(global::protocol.pRegisterFailedEvent obj, global::ProtoBuf.ProtoWriter dest)
    {
        // Same exact-type guard as for pRegisterAction: an instance of a subclass throws before
        // any bytes are written.
        if((object)obj.GetType() != typeof(global::protocol.pRegisterFailedEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pRegisterFailedEvent), obj.GetType());
        // serialize error_code:
        {
            global::protocol.ActionError val = obj.error_code;
            // The error code is always written, even when it is the enum's default value.
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            // Every member has an explicit wire number. The numbers skip 6, 41, 50 and 65, so
            // those never appear on the wire. For example, BAD_CREDENTIALS writes 7 and
            // DUPLICATE_TRANSACTION writes 42. Adding a member means adding a case here and the
            // matching case in Read, with the same number in both.
            switch(val)
            {
                case global::protocol.ActionError.USER_NOT_LOGGED_IN: ProtoWriter.WriteInt32(1, dest); break;
                case global::protocol.ActionError.ACTION_UNSUPPORTED: ProtoWriter.WriteInt32(2, dest); break;
                case global::protocol.ActionError.INVALID_NICKNAME: ProtoWriter.WriteInt32(3, dest); break;
                case global::protocol.ActionError.INVALID_DEVICE_ID: ProtoWriter.WriteInt32(4, dest); break;
                case global::protocol.ActionError.DOUBLE_LOGIN: ProtoWriter.WriteInt32(5, dest); break;
                case global::protocol.ActionError.BAD_CREDENTIALS: ProtoWriter.WriteInt32(7, dest); break;
                case global::protocol.ActionError.MAP_NOT_JOINED: ProtoWriter.WriteInt32(8, dest); break;
                case global::protocol.ActionError.DOUBLE_JOIN_MAP: ProtoWriter.WriteInt32(9, dest); break;
                case global::protocol.ActionError.PLAYER_LIMIT_EXCEEDED: ProtoWriter.WriteInt32(10, dest); break;
                case global::protocol.ActionError.PLAYER_MOVE_FAILED: ProtoWriter.WriteInt32(11, dest); break;
                case global::protocol.ActionError.NONSUBSCRIBED_CHUNK: ProtoWriter.WriteInt32(12, dest); break;
                case global::protocol.ActionError.PUT_BLOCK_FAILED: ProtoWriter.WriteInt32(13, dest); break;
                case global::protocol.ActionError.INTERNAL_SERVER: ProtoWriter.WriteInt32(14, dest); break;
                case global::protocol.ActionError.INVALID_CHAT_MESSAGE: ProtoWriter.WriteInt32(15, dest); break;
                case global::protocol.ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED: ProtoWriter.WriteInt32(16, dest); break;
                case global::protocol.ActionError.INVALID_HAND_ITEM_CHANGE: ProtoWriter.WriteInt32(17, dest); break;
                case global::protocol.ActionError.CANT_LOGOUT_ON_MAP: ProtoWriter.WriteInt32(18, dest); break;
                case global::protocol.ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK: ProtoWriter.WriteInt32(19, dest); break;
                case global::protocol.ActionError.MOVE_STEP_EXCEEDED: ProtoWriter.WriteInt32(20, dest); break;
                case global::protocol.ActionError.INVALID_MOVE_TIME: ProtoWriter.WriteInt32(21, dest); break;
                case global::protocol.ActionError.INVALID_PLAYER_POSITION: ProtoWriter.WriteInt32(22, dest); break;
                case global::protocol.ActionError.MOVE_SPEED_EXCEEDED: ProtoWriter.WriteInt32(23, dest); break;
                case global::protocol.ActionError.PURCHASE_LIMIT_REACHED: ProtoWriter.WriteInt32(24, dest); break;
                case global::protocol.ActionError.BANNED_USER: ProtoWriter.WriteInt32(25, dest); break;
                case global::protocol.ActionError.PERMANENTLY_BANNED_USER: ProtoWriter.WriteInt32(26, dest); break;
                case global::protocol.ActionError.BAD_WORD: ProtoWriter.WriteInt32(27, dest); break;
                case global::protocol.ActionError.SPAWN_ZONE_RESTRICTION: ProtoWriter.WriteInt32(28, dest); break;
                case global::protocol.ActionError.INVALID_BLOCK_INDEX: ProtoWriter.WriteInt32(29, dest); break;
                case global::protocol.ActionError.INVALID_BLOCK_TYPE: ProtoWriter.WriteInt32(30, dest); break;
                case global::protocol.ActionError.INVALID_BLOCK_DATA: ProtoWriter.WriteInt32(31, dest); break;
                case global::protocol.ActionError.PUT_BLOCK_DISTANCE_EXCEEDED: ProtoWriter.WriteInt32(32, dest); break;
                case global::protocol.ActionError.BASEMENT_NOT_SPECIFIED: ProtoWriter.WriteInt32(33, dest); break;
                case global::protocol.ActionError.ILLEGAL_BLOCK_POSITION: ProtoWriter.WriteInt32(34, dest); break;
                case global::protocol.ActionError.INVALID_BASEMENT: ProtoWriter.WriteInt32(35, dest); break;
                case global::protocol.ActionError.INVALID_PLACEMENT: ProtoWriter.WriteInt32(36, dest); break;
                case global::protocol.ActionError.IMMUTABLE_BLOCK: ProtoWriter.WriteInt32(37, dest); break;
                case global::protocol.ActionError.IMMUTABLE_BLOCK_POSITION: ProtoWriter.WriteInt32(38, dest); break;
                case global::protocol.ActionError.INSUFFICIENT_FUNDS: ProtoWriter.WriteInt32(39, dest); break;
                case global::protocol.ActionError.PRIVATE_CHUNK_RESTRICTION: ProtoWriter.WriteInt32(40, dest); break;
                case global::protocol.ActionError.DUPLICATE_TRANSACTION: ProtoWriter.WriteInt32(42, dest); break;
                case global::protocol.ActionError.USER_NOT_FOUND: ProtoWriter.WriteInt32(43, dest); break;
                case global::protocol.ActionError.DB_TRANSACTION_FAILED: ProtoWriter.WriteInt32(44, dest); break;
                case global::protocol.ActionError.ILLEGAL_COINS_VALUE: ProtoWriter.WriteInt32(45, dest); break;
                case global::protocol.ActionError.INVALID_TRANSACTION_ID: ProtoWriter.WriteInt32(46, dest); break;
                case global::protocol.ActionError.FORBIDDEN_RENT_ZONE: ProtoWriter.WriteInt32(47, dest); break;
                case global::protocol.ActionError.INVALID_REMOTE_SERVICE_RESPONSE: ProtoWriter.WriteInt32(48, dest); break;
                case global::protocol.ActionError.INVALID_PURCHASE_RECEIPT: ProtoWriter.WriteInt32(49, dest); break;
                case global::protocol.ActionError.INVALID_REQUEST: ProtoWriter.WriteInt32(51, dest); break;
                case global::protocol.ActionError.CONNECTION_ERROR: ProtoWriter.WriteInt32(52, dest); break;
                case global::protocol.ActionError.UNKNOWN_USER: ProtoWriter.WriteInt32(53, dest); break;
                case global::protocol.ActionError.UNUSABLE_BLOCK_USED: ProtoWriter.WriteInt32(54, dest); break;
                case global::protocol.ActionError.NEIGHBOUR_CHUNK_NOT_LOADED: ProtoWriter.WriteInt32(55, dest); break;
                case global::protocol.ActionError.PROTOCOL_SETUP_REQUIRED: ProtoWriter.WriteInt32(56, dest); break;
                case global::protocol.ActionError.DOUBLE_PROTOCOL_SETUP: ProtoWriter.WriteInt32(57, dest); break;
                case global::protocol.ActionError.UPDATE_REQUIRED: ProtoWriter.WriteInt32(58, dest); break;
                case global::protocol.ActionError.FACEBOOK_REMOTE: ProtoWriter.WriteInt32(59, dest); break;
                case global::protocol.ActionError.NEIGHBOUR_NOT_ON_MAP: ProtoWriter.WriteInt32(60, dest); break;
                case global::protocol.ActionError.INVALID_TELEPORT_POSITION: ProtoWriter.WriteInt32(61, dest); break;
                case global::protocol.ActionError.REMOTE_SERVICE_UNAVAILABLE: ProtoWriter.WriteInt32(62, dest); break;
                case global::protocol.ActionError.TOO_MANY_REQUESTS: ProtoWriter.WriteInt32(63, dest); break;
                case global::protocol.ActionError.ENTITY_NOT_FOUND: ProtoWriter.WriteInt32(64, dest); break;
                case global::protocol.ActionError.CRAFTING_FAILED: ProtoWriter.WriteInt32(66, dest); break;
                case global::protocol.ActionError.NOT_ENOUGH_INVENTORY_ITEMS: ProtoWriter.WriteInt32(67, dest); break;
                case global::protocol.ActionError.NOT_ENOUGH_INVENTORY_SPACE: ProtoWriter.WriteInt32(68, dest); break;
                case global::protocol.ActionError.INVENTORY_CONSTRAINT_VIOLATION: ProtoWriter.WriteInt32(69, dest); break;
                case global::protocol.ActionError.HIT_DISTANCE_EXCEEDED: ProtoWriter.WriteInt32(70, dest); break;
                case global::protocol.ActionError.INVALID_VITAL_STATUS: ProtoWriter.WriteInt32(71, dest); break;
                case global::protocol.ActionError.CANT_LEAVE_MAP_IN_BATTLE: ProtoWriter.WriteInt32(72, dest); break;
                case global::protocol.ActionError.PORTAL_IS_UNAVAILABLE: ProtoWriter.WriteInt32(73, dest); break;
                case global::protocol.ActionError.FIGHTING_IS_NOT_ALLOWED: ProtoWriter.WriteInt32(74, dest); break;
                case global::protocol.ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND: ProtoWriter.WriteInt32(75, dest); break;
                case global::protocol.ActionError.DUPLICATE_NICKNAME: ProtoWriter.WriteInt32(76, dest); break;
                case global::protocol.ActionError.ITEM_STACK_VALIDATION_FAILED: ProtoWriter.WriteInt32(77, dest); break;
                case global::protocol.ActionError.NOT_READY_FOR_CHUNK_ACTIONS: ProtoWriter.WriteInt32(78, dest); break;
                case global::protocol.ActionError.OUTDATED_USER_INFO: ProtoWriter.WriteInt32(79, dest); break;
                case global::protocol.ActionError.ACCOUNT_LIMIT_REACHED: ProtoWriter.WriteInt32(80, dest); break;
                case global::protocol.ActionError.UNKNOWN_STANDARD_SKIN_ID: ProtoWriter.WriteInt32(81, dest); break;
                case global::protocol.ActionError.SKIN_NOT_PURCHASED: ProtoWriter.WriteInt32(82, dest); break;
                case global::protocol.ActionError.CHUNK_TITLE_TOO_LONG: ProtoWriter.WriteInt32(83, dest); break;
                case global::protocol.ActionError.IS_NOT_CHUNK_RENTER: ProtoWriter.WriteInt32(84, dest); break;
                case global::protocol.ActionError.APPLY_ITEM_TO_BLOCK_FAILED: ProtoWriter.WriteInt32(85, dest); break;
                case global::protocol.ActionError.DUPLICATE_TASK_REWARDING: ProtoWriter.WriteInt32(86, dest); break;
                case global::protocol.ActionError.UNKNOWN_ERROR1: ProtoWriter.WriteInt32(87, dest); break;
                case global::protocol.ActionError.UNKNOWN_ERROR2: ProtoWriter.WriteInt32(88, dest); break;
                case global::protocol.ActionError.UNKNOWN_ERROR3: ProtoWriter.WriteInt32(89, dest); break;
                case global::protocol.ActionError.UNKNOWN_ERROR4: ProtoWriter.WriteInt32(90, dest); break;
                case global::protocol.ActionError.UNKNOWN_ERROR5: ProtoWriter.WriteInt32(91, dest); break;
                case global::protocol.ActionError.UNKNOWN_ERROR6: ProtoWriter.WriteInt32(92, dest); break;
                case global::protocol.ActionError.UNKNOWN_ERROR7: ProtoWriter.WriteInt32(93, dest); break;
                case global::protocol.ActionError.UNKNOWN_ERROR8: ProtoWriter.WriteInt32(94, dest); break;
                // A value that matches no case, such as an undefined integer cast to ActionError,
                // throws instead of being written.
                default: ProtoWriter.ThrowEnumException(dest, val); break;
            }
        }
        // serialize suggested_nicknames:
        if(obj.suggested_nicknames != null)
        {
            // An empty list writes nothing, exactly like a null one, so a reader cannot tell the
            // two apart.
            var tmp = obj.suggested_nicknames;
            foreach(var val in tmp)
            {
                // Each string gets its own field header followed by its length-prefixed bytes.
                // Three nicknames, for instance, produce three separate field 2 entries in list
                // order.
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                ProtoWriter.WriteString(val, dest);
            }
        }
        // Unknown fields kept from an earlier read are appended after error_code and the
        // nicknames.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Mirrors the pRegisterAction reader: it fills or lazily creates obj, stores unknown fields as
    /// extension data, and returns a new instance for an empty message.
    /// </summary>
    private static global::protocol.pRegisterFailedEvent Read(global::protocol.pRegisterFailedEvent obj, global::ProtoBuf.ProtoReader source)
    {
        int _;
        // If field 1 never arrives, obj.error_code is left as the object already holds it, because
        // only the field 1 case assigns it.
        global::protocol.ActionError error_code = default(global::protocol.ActionError);
        while((_ = source.ReadFieldHeader()) > 0)
        {
            switch(_)
            {
                case 1:
                    if(obj == null) ProtoReader.NoteObject(obj=new global::protocol.pRegisterFailedEvent(), source);
                    var tmp_error_code = source.ReadInt32();
                    // Wire numbers map back to members by the same table Write uses. A number
                    // Write never produces, such as 6, 41, 50, 65, 0 or anything above 94, throws
                    // instead of becoming an undefined enum value.
                    switch(tmp_error_code)
                    {
                        case 1: error_code = global::protocol.ActionError.USER_NOT_LOGGED_IN; break;
                        case 2: error_code = global::protocol.ActionError.ACTION_UNSUPPORTED; break;
                        case 3: error_code = global::protocol.ActionError.INVALID_NICKNAME; break;
                        case 4: error_code = global::protocol.ActionError.INVALID_DEVICE_ID; break;
                        case 5: error_code = global::protocol.ActionError.DOUBLE_LOGIN; break;
                        case 7: error_code = global::protocol.ActionError.BAD_CREDENTIALS; break;
                        case 8: error_code = global::protocol.ActionError.MAP_NOT_JOINED; break;
                        case 9: error_code = global::protocol.ActionError.DOUBLE_JOIN_MAP; break;
                        case 10: error_code = global::protocol.ActionError.PLAYER_LIMIT_EXCEEDED; break;
                        case 11: error_code = global::protocol.ActionError.PLAYER_MOVE_FAILED; break;
                        case 12: error_code = global::protocol.ActionError.NONSUBSCRIBED_CHUNK; break;
                        case 13: error_code = global::protocol.ActionError.PUT_BLOCK_FAILED; break;
                        case 14: error_code = global::protocol.ActionError.INTERNAL_SERVER; break;
                        case 15: error_code = global::protocol.ActionError.INVALID_CHAT_MESSAGE; break;
                        case 16: error_code = global::protocol.ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED; break;
                        case 17: error_code = global::protocol.ActionError.INVALID_HAND_ITEM_CHANGE; break;
                        case 18: error_code = global::protocol.ActionError.CANT_LOGOUT_ON_MAP; break;
                        case 19: error_code = global::protocol.ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK; break;
                        case 20: error_code = global::protocol.ActionError.MOVE_STEP_EXCEEDED; break;
                        case 21: error_code = global::protocol.ActionError.INVALID_MOVE_TIME; break;
                        case 22: error_code = global::protocol.ActionError.INVALID_PLAYER_POSITION; break;
                        case 23: error_code = global::protocol.ActionError.MOVE_SPEED_EXCEEDED; break;
                        case 24: error_code = global::protocol.ActionError.PURCHASE_LIMIT_REACHED; break;
                        case 25: error_code = global::protocol.ActionError.BANNED_USER; break;
                        case 26: error_code = global::protocol.ActionError.PERMANENTLY_BANNED_USER; break;
                        case 27: error_code = global::protocol.ActionError.BAD_WORD; break;
                        case 28: error_code = global::protocol.ActionError.SPAWN_ZONE_RESTRICTION; break;
                        case 29: error_code = global::protocol.ActionError.INVALID_BLOCK_INDEX; break;
                        case 30: error_code = global::protocol.ActionError.INVALID_BLOCK_TYPE; break;
                        case 31: error_code = global::protocol.ActionError.INVALID_BLOCK_DATA; break;
                        case 32: error_code = global::protocol.ActionError.PUT_BLOCK_DISTANCE_EXCEEDED; break;
                        case 33: error_code = global::protocol.ActionError.BASEMENT_NOT_SPECIFIED; break;
                        case 34: error_code = global::protocol.ActionError.ILLEGAL_BLOCK_POSITION; break;
                        case 35: error_code = global::protocol.ActionError.INVALID_BASEMENT; break;
                        case 36: error_code = global::protocol.ActionError.INVALID_PLACEMENT; break;
                        case 37: error_code = global::protocol.ActionError.IMMUTABLE_BLOCK; break;
                        case 38: error_code = global::protocol.ActionError.IMMUTABLE_BLOCK_POSITION; break;
                        case 39: error_code = global::protocol.ActionError.INSUFFICIENT_FUNDS; break;
                        case 40: error_code = global::protocol.ActionError.PRIVATE_CHUNK_RESTRICTION; break;
                        case 42: error_code = global::protocol.ActionError.DUPLICATE_TRANSACTION; break;
                        case 43: error_code = global::protocol.ActionError.USER_NOT_FOUND; break;
                        case 44: error_code = global::protocol.ActionError.DB_TRANSACTION_FAILED; break;
                        case 45: error_code = global::protocol.ActionError.ILLEGAL_COINS_VALUE; break;
                        case 46: error_code = global::protocol.ActionError.INVALID_TRANSACTION_ID; break;
                        case 47: error_code = global::protocol.ActionError.FORBIDDEN_RENT_ZONE; break;
                        case 48: error_code = global::protocol.ActionError.INVALID_REMOTE_SERVICE_RESPONSE; break;
                        case 49: error_code = global::protocol.ActionError.INVALID_PURCHASE_RECEIPT; break;
                        case 51: error_code = global::protocol.ActionError.INVALID_REQUEST; break;
                        case 52: error_code = global::protocol.ActionError.CONNECTION_ERROR; break;
                        case 53: error_code = global::protocol.ActionError.UNKNOWN_USER; break;
                        case 54: error_code = global::protocol.ActionError.UNUSABLE_BLOCK_USED; break;
                        case 55: error_code = global::protocol.ActionError.NEIGHBOUR_CHUNK_NOT_LOADED; break;
                        case 56: error_code = global::protocol.ActionError.PROTOCOL_SETUP_REQUIRED; break;
                        case 57: error_code = global::protocol.ActionError.DOUBLE_PROTOCOL_SETUP; break;
                        case 58: error_code = global::protocol.ActionError.UPDATE_REQUIRED; break;
                        case 59: error_code = global::protocol.ActionError.FACEBOOK_REMOTE; break;
                        case 60: error_code = global::protocol.ActionError.NEIGHBOUR_NOT_ON_MAP; break;
                        case 61: error_code = global::protocol.ActionError.INVALID_TELEPORT_POSITION; break;
                        case 62: error_code = global::protocol.ActionError.REMOTE_SERVICE_UNAVAILABLE; break;
                        case 63: error_code = global::protocol.ActionError.TOO_MANY_REQUESTS; break;
                        case 64: error_code = global::protocol.ActionError.ENTITY_NOT_FOUND; break;
                        case 66: error_code = global::protocol.ActionError.CRAFTING_FAILED; break;
                        case 67: error_code = global::protocol.ActionError.NOT_ENOUGH_INVENTORY_ITEMS; break;
                        case 68: error_code = global::protocol.ActionError.NOT_ENOUGH_INVENTORY_SPACE; break;
                        case 69: error_code = global::protocol.ActionError.INVENTORY_CONSTRAINT_VIOLATION; break;
                        case 70: error_code = global::protocol.ActionError.HIT_DISTANCE_EXCEEDED; break;
                        case 71: error_code = global::protocol.ActionError.INVALID_VITAL_STATUS; break;
                        case 72: error_code = global::protocol.ActionError.CANT_LEAVE_MAP_IN_BATTLE; break;
                        case 73: error_code = global::protocol.ActionError.PORTAL_IS_UNAVAILABLE; break;
                        case 74: error_code = global::protocol.ActionError.FIGHTING_IS_NOT_ALLOWED; break;
                        case 75: error_code = global::protocol.ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND; break;
                        case 76: error_code = global::protocol.ActionError.DUPLICATE_NICKNAME; break;
                        case 77: error_code = global::protocol.ActionError.ITEM_STACK_VALIDATION_FAILED; break;
                        case 78: error_code = global::protocol.ActionError.NOT_READY_FOR_CHUNK_ACTIONS; break;
                        case 79: error_code = global::protocol.ActionError.OUTDATED_USER_INFO; break;
                        case 80: error_code = global::protocol.ActionError.ACCOUNT_LIMIT_REACHED; break;
                        case 81: error_code = global::protocol.ActionError.UNKNOWN_STANDARD_SKIN_ID; break;
                        case 82: error_code = global::protocol.ActionError.SKIN_NOT_PURCHASED; break;
                        case 83: error_code = global::protocol.ActionError.CHUNK_TITLE_TOO_LONG; break;
                        case 84: error_code = global::protocol.ActionError.IS_NOT_CHUNK_RENTER; break;
                        case 85: error_code = global::protocol.ActionError.APPLY_ITEM_TO_BLOCK_FAILED; break;
                        case 86: error_code = global::protocol.ActionError.DUPLICATE_TASK_REWARDING; break;
                        case 87: error_code = global::protocol.ActionError.UNKNOWN_ERROR1; break;
                        case 88: error_code = global::protocol.ActionError.UNKNOWN_ERROR2; break;
                        case 89: error_code = global::protocol.ActionError.UNKNOWN_ERROR3; break;
                        case 90: error_code = global::protocol.ActionError.UNKNOWN_ERROR4; break;
                        case 91: error_code = global::protocol.ActionError.UNKNOWN_ERROR5; break;
                        case 92: error_code = global::protocol.ActionError.UNKNOWN_ERROR6; break;
                        case 93: error_code = global::protocol.ActionError.UNKNOWN_ERROR7; break;
                        case 94: error_code = global::protocol.ActionError.UNKNOWN_ERROR8; break;
                        default: source.ThrowEnumException(typeof(global::protocol.ActionError), tmp_error_code); break;
                    }
                    // Repeated occurrences of field 1 overwrite one another, so the last error
                    // code read wins.
                    obj.error_code = error_code;
                    break;
                case 2:
                    if(obj == null) ProtoReader.NoteObject(obj=new global::protocol.pRegisterFailedEvent(), source);
                    // Starts from the object's existing list, if it has one, so entries read from
                    // this message are added after any it already holds.
                    var suggested_nicknames = obj.suggested_nicknames;
                    if(suggested_nicknames == null) suggested_nicknames = new List<string>();
                    {
                        // Copies the current field number, here always 2, so the inner loop can
                        // test each following header against it.
                        int _ref = _;
                        // The first string belongs to the header already consumed by the outer
                        // loop. TryReadFieldHeader then consumes the next header only if it is
                        // also field 2. Three adjacent nicknames are therefore read in one pass of
                        // the outer loop. A different next field is left in place for
                        // ReadFieldHeader to pick up.
                        do
                        {
                            suggested_nicknames.Add(source.ReadString());
                        } while (source.TryReadFieldHeader(_ref));
                    }
                    break;
                default:
                    // Unknown fields are preserved as extension data, and obj is created first
                    // because they need an object to attach to.
                    if(obj == null) ProtoReader.NoteObject(obj=new global::protocol.pRegisterFailedEvent(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty payload yields a fresh, registered instance rather than null, with error_code
        // and the nickname list as the constructor left them.
        if(obj == null) ProtoReader.NoteObject(obj=new global::protocol.pRegisterFailedEvent(), source);
        return obj;
    }
}
