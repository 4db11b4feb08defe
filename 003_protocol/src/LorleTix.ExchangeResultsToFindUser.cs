/*
 * Reads and writes a run of protocol message types in protocol-buffers wire format through paired
 * static Write and Read overloads. Each Write first rejects any subclass of its type, then writes
 * each field as a header (field number plus wire type) followed by its value, and finally appends
 * any unknown fields the instance carries. Nested messages are wrapped in StartSubItem/EndSubItem
 * and handed to the Write or Read overload for their own type. Each Read loops over field headers
 * until none are left and creates its object on the first field it sees, or merges into the
 * instance it is given. Fields it does not recognise are stored as extension data, so a later
 * Write can send them back out.
 */
#pragma warning disable CS1591, CS0612, NullableAnnotations
using ProtoBuf;
using ProtoBuf.Meta;
#pragma warning disable SA1403 // FileMayOnlyContainASingleNamespace
    public sealed partial class LorleTix : TypeModel

        {
        /// <summary>
        /// Builds or fills a pExchangeFailedEvent from the current message. Field 1 is an integer
        /// error code that is translated to ActionError, field 2 is the exchange id and field 3 is
        /// the available inventory space. Any other field is kept as extension data. When instance
        /// is null, the object is created on the first field, or after the loop if the message was
        /// empty, so the result is never null.
        /// </summary>
        private static protocol.pExchangeFailedEvent Read(protocol.pExchangeFailedEvent? instance, global::ProtoBuf.ProtoReader source)
        {
            // Holds the ActionError picked by the inner switch for the field-1 value currently
            // being read, until it is stored on the instance.
            protocol.ActionError _error = default;
            int fieldNumber;
            // ReadFieldHeader gives the next field number. A result of zero or less means the
            // message or sub-message has no more fields, and the loop ends.
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // The instance is created only when a field actually arrives. NoteObject
                        // registers the new object with the reader before any of its fields are
                        // filled.
                        if (instance is null)
                        {
                            instance = new protocol.pExchangeFailedEvent();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // The error travels as a plain varint integer, so each known wire value is
                        // translated to its enum member by the switch below.
                        int errorValue = source.ReadInt32();
                        // Known values run from 1 to 94 with gaps: 6, 41, 50 and 65 have no case.
                        // Neither do 0, any negative number or anything above 94, so all of these
                        // reach the default branch.
                        switch (errorValue)
                        {
                            // The mapping goes by wire number, not by position in the list. For
                            // example, 7 gives BAD_CREDENTIALS even though it is the sixth case
                            // listed.
                            case 1:
                                _error = protocol.ActionError.USER_NOT_LOGGED_IN;
                                break;
                            case 2:
                                _error = protocol.ActionError.ACTION_UNSUPPORTED;
                                break;
                            case 3:
                                _error = protocol.ActionError.INVALID_NICKNAME;
                                break;
                            case 4:
                                _error = protocol.ActionError.INVALID_DEVICE_ID;
                                break;
                            case 5:
                                _error = protocol.ActionError.DOUBLE_LOGIN;
                                break;
                            // Value 6 has no case, so the cases jump from 5 straight to 7 here.
                            case 7:
                                _error = protocol.ActionError.BAD_CREDENTIALS;
                                break;
                            case 8:
                                _error = protocol.ActionError.MAP_NOT_JOINED;
                                break;
                            case 9:
                                _error = protocol.ActionError.DOUBLE_JOIN_MAP;
                                break;
                            case 10:
                                _error = protocol.ActionError.PLAYER_LIMIT_EXCEEDED;
                                break;
                            case 11:
                                _error = protocol.ActionError.PLAYER_MOVE_FAILED;
                                break;
                            case 12:
                                _error = protocol.ActionError.NONSUBSCRIBED_CHUNK;
                                break;
                            case 13:
                                _error = protocol.ActionError.PUT_BLOCK_FAILED;
                                break;
                            case 14:
                                _error = protocol.ActionError.INTERNAL_SERVER;
                                break;
                            case 15:
                                _error = protocol.ActionError.INVALID_CHAT_MESSAGE;
                                break;
                            case 16:
                                _error = protocol.ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED;
                                break;
                            case 17:
                                _error = protocol.ActionError.INVALID_HAND_ITEM_CHANGE;
                                break;
                            case 18:
                                _error = protocol.ActionError.CANT_LOGOUT_ON_MAP;
                                break;
                            case 19:
                                _error = protocol.ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK;
                                break;
                            case 20:
                                _error = protocol.ActionError.MOVE_STEP_EXCEEDED;
                                break;
                            case 21:
                                _error = protocol.ActionError.INVALID_MOVE_TIME;
                                break;
                            case 22:
                                _error = protocol.ActionError.INVALID_PLAYER_POSITION;
                                break;
                            case 23:
                                _error = protocol.ActionError.MOVE_SPEED_EXCEEDED;
                                break;
                            case 24:
                                _error = protocol.ActionError.PURCHASE_LIMIT_REACHED;
                                break;
                            case 25:
                                _error = protocol.ActionError.BANNED_USER;
                                break;
                            case 26:
                                _error = protocol.ActionError.PERMANENTLY_BANNED_USER;
                                break;
                            case 27:
                                _error = protocol.ActionError.BAD_WORD;
                                break;
                            case 28:
                                _error = protocol.ActionError.SPAWN_ZONE_RESTRICTION;
                                break;
                            case 29:
                                _error = protocol.ActionError.INVALID_BLOCK_INDEX;
                                break;
                            case 30:
                                _error = protocol.ActionError.INVALID_BLOCK_TYPE;
                                break;
                            case 31:
                                _error = protocol.ActionError.INVALID_BLOCK_DATA;
                                break;
                            case 32:
                                _error = protocol.ActionError.PUT_BLOCK_DISTANCE_EXCEEDED;
                                break;
                            case 33:
                                _error = protocol.ActionError.BASEMENT_NOT_SPECIFIED;
                                break;
                            case 34:
                                _error = protocol.ActionError.ILLEGAL_BLOCK_POSITION;
                                break;
                            case 35:
                                _error = protocol.ActionError.INVALID_BASEMENT;
                                break;
                            case 36:
                                _error = protocol.ActionError.INVALID_PLACEMENT;
                                break;
                            case 37:
                                _error = protocol.ActionError.IMMUTABLE_BLOCK;
                                break;
                            case 38:
                                _error = protocol.ActionError.IMMUTABLE_BLOCK_POSITION;
                                break;
                            case 39:
                                _error = protocol.ActionError.INSUFFICIENT_FUNDS;
                                break;
                            case 40:
                                _error = protocol.ActionError.PRIVATE_CHUNK_RESTRICTION;
                                break;
                            // Value 41 has no case, so the cases jump from 40 to 42.
                            case 42:
                                _error = protocol.ActionError.DUPLICATE_TRANSACTION;
                                break;
                            case 43:
                                _error = protocol.ActionError.USER_NOT_FOUND;
                                break;
                            case 44:
                                _error = protocol.ActionError.DB_TRANSACTION_FAILED;
                                break;
                            case 45:
                                _error = protocol.ActionError.ILLEGAL_COINS_VALUE;
                                break;
                            case 46:
                                _error = protocol.ActionError.INVALID_TRANSACTION_ID;
                                break;
                            case 47:
                                _error = protocol.ActionError.FORBIDDEN_RENT_ZONE;
                                break;
                            case 48:
                                _error = protocol.ActionError.INVALID_REMOTE_SERVICE_RESPONSE;
                                break;
                            case 49:
                                _error = protocol.ActionError.INVALID_PURCHASE_RECEIPT;
                                break;
                            // Value 50 is missing between 49 and 51.
                            case 51:
                                _error = protocol.ActionError.INVALID_REQUEST;
                                break;
                            case 52:
                                _error = protocol.ActionError.CONNECTION_ERROR;
                                break;
                            case 53:
                                _error = protocol.ActionError.UNKNOWN_USER;
                                break;
                            case 54:
                                _error = protocol.ActionError.UNUSABLE_BLOCK_USED;
                                break;
                            case 55:
                                _error = protocol.ActionError.NEIGHBOUR_CHUNK_NOT_LOADED;
                                break;
                            case 56:
                                _error = protocol.ActionError.PROTOCOL_SETUP_REQUIRED;
                                break;
                            case 57:
                                _error = protocol.ActionError.DOUBLE_PROTOCOL_SETUP;
                                break;
                            case 58:
                                _error = protocol.ActionError.UPDATE_REQUIRED;
                                break;
                            case 59:
                                _error = protocol.ActionError.FACEBOOK_REMOTE;
                                break;
                            case 60:
                                _error = protocol.ActionError.NEIGHBOUR_NOT_ON_MAP;
                                break;
                            case 61:
                                _error = protocol.ActionError.INVALID_TELEPORT_POSITION;
                                break;
                            case 62:
                                _error = protocol.ActionError.REMOTE_SERVICE_UNAVAILABLE;
                                break;
                            case 63:
                                _error = protocol.ActionError.TOO_MANY_REQUESTS;
                                break;
                            case 64:
                                _error = protocol.ActionError.ENTITY_NOT_FOUND;
                                break;
                            // Value 65 is missing between 64 and 66.
                            case 66:
                                _error = protocol.ActionError.CRAFTING_FAILED;
                                break;
                            case 67:
                                _error = protocol.ActionError.NOT_ENOUGH_INVENTORY_ITEMS;
                                break;
                            case 68:
                                _error = protocol.ActionError.NOT_ENOUGH_INVENTORY_SPACE;
                                break;
                            case 69:
                                _error = protocol.ActionError.INVENTORY_CONSTRAINT_VIOLATION;
                                break;
                            case 70:
                                _error = protocol.ActionError.HIT_DISTANCE_EXCEEDED;
                                break;
                            case 71:
                                _error = protocol.ActionError.INVALID_VITAL_STATUS;
                                break;
                            case 72:
                                _error = protocol.ActionError.CANT_LEAVE_MAP_IN_BATTLE;
                                break;
                            case 73:
                                _error = protocol.ActionError.PORTAL_IS_UNAVAILABLE;
                                break;
                            case 74:
                                _error = protocol.ActionError.FIGHTING_IS_NOT_ALLOWED;
                                break;
                            case 75:
                                _error = protocol.ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND;
                                break;
                            case 76:
                                _error = protocol.ActionError.DUPLICATE_NICKNAME;
                                break;
                            case 77:
                                _error = protocol.ActionError.ITEM_STACK_VALIDATION_FAILED;
                                break;
                            case 78:
                                _error = protocol.ActionError.NOT_READY_FOR_CHUNK_ACTIONS;
                                break;
                            case 79:
                                _error = protocol.ActionError.OUTDATED_USER_INFO;
                                break;
                            case 80:
                                _error = protocol.ActionError.ACCOUNT_LIMIT_REACHED;
                                break;
                            case 81:
                                _error = protocol.ActionError.UNKNOWN_STANDARD_SKIN_ID;
                                break;
                            case 82:
                                _error = protocol.ActionError.SKIN_NOT_PURCHASED;
                                break;
                            case 83:
                                _error = protocol.ActionError.CHUNK_TITLE_TOO_LONG;
                                break;
                            case 84:
                                _error = protocol.ActionError.IS_NOT_CHUNK_RENTER;
                                break;
                            case 85:
                                _error = protocol.ActionError.APPLY_ITEM_TO_BLOCK_FAILED;
                                break;
                            case 86:
                                _error = protocol.ActionError.DUPLICATE_TASK_REWARDING;
                                break;
                            case 87:
                                // Values 87 through 94 map in order onto UNKNOWN_ERROR1 through
                                // UNKNOWN_ERROR8. For example, 87 gives UNKNOWN_ERROR1 and 90
                                // gives UNKNOWN_ERROR4.
                                _error = protocol.ActionError.UNKNOWN_ERROR1;
                                break;
                            case 88:
                                _error = protocol.ActionError.UNKNOWN_ERROR2;
                                break;
                            case 89:
                                _error = protocol.ActionError.UNKNOWN_ERROR3;
                                break;
                            case 90:
                                _error = protocol.ActionError.UNKNOWN_ERROR4;
                                break;
                            case 91:
                                _error = protocol.ActionError.UNKNOWN_ERROR5;
                                break;
                            case 92:
                                _error = protocol.ActionError.UNKNOWN_ERROR6;
                                break;
                            case 93:
                                _error = protocol.ActionError.UNKNOWN_ERROR7;
                                break;
                            case 94:
                                _error = protocol.ActionError.UNKNOWN_ERROR8;
                                break;
                            // Any integer without a case, such as 0, 6 or 95, is passed to the
                            // reader's ThrowEnumException together with the ActionError type.
                            default:
                                source.ThrowEnumException(typeof(protocol.ActionError), errorValue);
                                break;
                        }
                        // error_code has no Specified flag and is assigned every time field 1
                        // appears. If field 1 is repeated, the last value wins.
                        instance.error_code = _error;
                        break;
                    // Field 2 may come before field 1 on the wire, so this case repeats the same
                    // lazy creation of the instance.
                    case 2:
                        if (instance is null)
                        {
                            instance = new protocol.pExchangeFailedEvent();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // exchange_id is a plain Int32 varint with no presence flag. A repeated
                        // field 2 overwrites the earlier value.
                        instance.exchange_id = source.ReadInt32();
                        break;
                    case 3:
                        if (instance is null)
                        {
                            instance = new protocol.pExchangeFailedEvent();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // The Specified flag is set together with the value. This lets a field 3
                        // that carried 0 be told apart from a field 3 that never arrived.
                        instance.available_inventory_space = source.ReadInt32();
                        instance.available_inventory_spaceSpecified = true;
                        break;
                    // Unknown field numbers are stored on the instance by AppendExtensionData,
                    // which consumes the field's payload so the loop can move on to the next
                    // header.
                    default:
                        if (instance is null)
                        {
                            instance = new protocol.pExchangeFailedEvent();
                            ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            // An empty message yields no fields at all, so a default instance is created here to
            // keep the return value non-null.
            if (instance is null)
            {
                instance = new protocol.pExchangeFailedEvent();
                ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Writes a pExchangeSucceededEvent as field 1 (exchange_id) followed by any extension
        /// data. instance must be non-null, because GetType is called on it first.
        /// </summary>
        private static void Write(protocol.pExchangeSucceededEvent instance, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact type is accepted. A subclass instance goes to ThrowUnexpectedSubtype,
            // because this writer knows only the base type's fields.
            if (instance.GetType() != typeof(protocol.pExchangeSucceededEvent))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pExchangeSucceededEvent), instance.GetType());
            }

            {
                // exchange_id is written every time, even when it is 0, as a varint under field 1.
                var value = instance.exchange_id;
                // The header is written before the value, and the reader's switch dispatches on
                // the number carried in that header.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(value, dest);
            }

            // Unknown fields captured by an earlier Read are written last, after the known fields.
            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads field 1 into exchange_id and keeps every other field as extension data. It merges
        /// into instance when one is passed; otherwise it creates one on the first field, or after
        /// an empty message.
        /// </summary>
        private static protocol.pExchangeSucceededEvent Read(protocol.pExchangeSucceededEvent? instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            // The loop runs until the reader reports no further header in this message.
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance is null)
                        {
                            instance = new protocol.pExchangeSucceededEvent();
                            ProtoReader.NoteObject(instance, source);
                        }
                        instance.exchange_id = source.ReadInt32();
                        break;
                    // Every field number other than 1 ends up in the instance's extension data.
                    default:
                        if (instance is null)
                        {
                            instance = new protocol.pExchangeSucceededEvent();
                            ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }

            // Without this step, an empty message would return null to the caller.
            if (instance is null)
            {
                instance = new protocol.pExchangeSucceededEvent();
                ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Writes the optional nested position as field 1 and power as field 2, each only when it
        /// is present, followed by extension data.
        /// </summary>
        private static void Write(protocol.pExplosionEvent instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(protocol.pExplosionEvent))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pExplosionEvent), instance.GetType());
            }

            // position is sent only when it is non-null. It goes out as a length-delimited field
            // (WireType.String) whose body comes from the Write overload for the position's own
            // type.
            if (instance.position is {} positionPosition)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                // StartSubItem returns a token that EndSubItem must receive on the same writer.
                // Everything written between the two calls becomes the nested message's body, so
                // the pair must stay around the inner Write.
                var token = ProtoWriter.StartSubItem(positionPosition, dest);
                Write(positionPosition, dest);
                ProtoWriter.EndSubItem(token, dest);
            }

            // power has its own powerSpecified flag. A power of 0.0 is still written when the flag
            // is set, and nothing is written when the flag is clear, whatever power holds.
            if (instance.powerSpecified)
            {
                var value = instance.power;
                // A double takes eight fixed bytes on the wire, so it uses WireType.Fixed64 rather
                // than Variant.
                ProtoWriter.WriteFieldHeader(2, WireType.Fixed64, dest);
                ProtoWriter.WriteDouble(value, dest);
            }

            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads position (field 1) as a nested message and power (field 2) as a double, and sets
        /// powerSpecified when power arrives. Other fields become extension data.
        /// </summary>
        private static protocol.pExplosionEvent Read(protocol.pExplosionEvent? instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance is null)
                        {
                            instance = new protocol.pExplosionEvent();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // The nested read sits between StartSubItem and EndSubItem, so the inner
                        // Read sees only the sub-message's bytes and its header loop stops at the
                        // sub-message's end.
                        var positionToken = ProtoReader.StartSubItem(source);
                        // The current position is passed in, so a second field 1 in the same
                        // message merges into the existing position instead of replacing it.
                        var position = Read(instance.position, source);
                        ProtoReader.EndSubItem(positionToken, source);
                        // A null result leaves any existing position as it was.
                        if (position is not null)
                        {
                            instance.position = position;
                        }
                        break;
                    case 2:
                        if (instance is null)
                        {
                            instance = new protocol.pExplosionEvent();
                            ProtoReader.NoteObject(instance, source);
                        }
                        instance.power = source.ReadDouble();
                        // Setting the flag here means a later Write of this instance sends power
                        // back out, even if the value read was 0.0.
                        instance.powerSpecified = true;
                        break;
                    default:
                        if (instance is null)
                        {
                            instance = new protocol.pExplosionEvent();
                            ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }

            if (instance is null)
            {
                instance = new protocol.pExplosionEvent();
                ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Writes id every time and auth_key whenever it is non-null. device_id and facebook_id are
        /// written only when their Specified flag is set and the string is non-null.
        /// </summary>
        private static void Write(protocol.pFacebookLoginCredentials instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(protocol.pFacebookLoginCredentials))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pFacebookLoginCredentials), instance.GetType());
            }

            {
                // id is a 64-bit varint and is written even when it is 0.
                var value = instance.id;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt64(value, dest);
            }

            if (instance.auth_key is {} authKeyValue)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(authKeyValue, dest);
            }
            // Both conditions are needed. A set flag with a null string writes nothing, and a
            // non-null string with a clear flag is left out as well.
            if (instance.device_idSpecified && instance.device_id is {} deviceIdValue)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(deviceIdValue, dest);
            }
            if (instance.facebook_idSpecified && instance.facebook_id is {} facebookIdValue)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoWriter.WriteString(facebookIdValue, dest);
            }

            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Fills id from field 1, auth_key from field 2, and device_id and facebook_id from fields
        /// 3 and 4, setting the Specified flags for the last two. Any other field becomes extension
        /// data.
        /// </summary>
        private static protocol.pFacebookLoginCredentials Read(protocol.pFacebookLoginCredentials? instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance is null)
                        {
                            instance = new protocol.pFacebookLoginCredentials();
                            ProtoReader.NoteObject(instance, source);
                        }
                        instance.id = source.ReadInt64();
                        break;
                    case 2:
                        if (instance is null)
                        {
                            instance = new protocol.pFacebookLoginCredentials();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // auth_key is assigned only when ReadString returns a non-null string, so
                        // a null result keeps the previous value.
                        if (source.ReadString() is {} authKey)
                        {
                            instance.auth_key = authKey;
                        }
                        break;
                    case 3:
                        if (instance is null)
                        {
                            instance = new protocol.pFacebookLoginCredentials();
                            ProtoReader.NoteObject(instance, source);
                        }
                        if (source.ReadString() is {} deviceId)
                        {
                            instance.device_id = deviceId;
                        }
                        // device_idSpecified is set whenever field 3 is seen, even if the string
                        // read was null and device_id kept its old value.
                        instance.device_idSpecified = true;
                        break;
                    case 4:
                        if (instance is null)
                        {
                            instance = new protocol.pFacebookLoginCredentials();
                            ProtoReader.NoteObject(instance, source);
                        }
                        if (source.ReadString() is {} facebookId)
                        {
                            instance.facebook_id = facebookId;
                        }
                        // As with field 3, the flag is raised as soon as field 4 is seen, whether
                        // or not facebook_id changed.
                        instance.facebook_idSpecified = true;
                        break;
                    default:
                        if (instance is null)
                        {
                            instance = new protocol.pFacebookLoginCredentials();
                            ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }

            if (instance is null)
            {
                instance = new protocol.pFacebookLoginCredentials();
                ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Writes device_id, facebook_id and access_token whenever they are non-null. nickname also
        /// needs nicknameSpecified. No field is written unconditionally, so an instance with all
        /// fields null produces only its extension data.
        /// </summary>
        private static void Write(protocol.pFacebookRegisterCredentials instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(protocol.pFacebookRegisterCredentials))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pFacebookRegisterCredentials), instance.GetType());
            }

            if (instance.device_id is {} deviceIdValue)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(deviceIdValue, dest);
            }
            // nickname is the only field in this message guarded by a Specified flag. When the
            // flag is clear, nickname is left out even if it has a value.
            if (instance.nicknameSpecified && instance.nickname is {} nicknameValue)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(nicknameValue, dest);
            }
            if (instance.facebook_id is {} facebookIdValue)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(facebookIdValue, dest);
            }
            if (instance.access_token is {} accessTokenValue)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoWriter.WriteString(accessTokenValue, dest);
            }

            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads the four string fields, numbered 1 to 4. Only nickname has a presence flag, which
        /// is raised whenever field 2 arrives. Other fields become extension data.
        /// </summary>
        private static protocol.pFacebookRegisterCredentials Read(protocol.pFacebookRegisterCredentials? instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance is null)
                        {
                            instance = new protocol.pFacebookRegisterCredentials();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // A null from ReadString leaves device_id as it was. Fields 2 to 4 follow
                        // the same pattern.
                        if (source.ReadString() is {} deviceId)
                        {
                            instance.device_id = deviceId;
                        }
                        break;
                    case 2:
                        if (instance is null)
                        {
                            instance = new protocol.pFacebookRegisterCredentials();
                            ProtoReader.NoteObject(instance, source);
                        }
                        if (source.ReadString() is {} nickname)
                        {
                            instance.nickname = nickname;
                        }
                        instance.nicknameSpecified = true;
                        break;
                    case 3:
                        if (instance is null)
                        {
                            instance = new protocol.pFacebookRegisterCredentials();
                            ProtoReader.NoteObject(instance, source);
                        }
                        if (source.ReadString() is {} facebookId)
                        {
                            instance.facebook_id = facebookId;
                        }
                        break;
                    case 4:
                        if (instance is null)
                        {
                            instance = new protocol.pFacebookRegisterCredentials();
                            ProtoReader.NoteObject(instance, source);
                        }
                        if (source.ReadString() is {} accessToken)
                        {
                            instance.access_token = accessToken;
                        }
                        break;
                    default:
                        if (instance is null)
                        {
                            instance = new protocol.pFacebookRegisterCredentials();
                            ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }

            if (instance is null)
            {
                instance = new protocol.pFacebookRegisterCredentials();
                ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Writes fall_height as field 1 every time and landing_position as nested field 2 when it
        /// is non-null, followed by extension data.
        /// </summary>
        private static void Write(protocol.pFallDownAction instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(protocol.pFallDownAction))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pFallDownAction), instance.GetType());
            }

            {
                var value = instance.fall_height;
                // fall_height is a single-precision float, so it takes four fixed bytes
                // (WireType.Fixed32).
                ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, dest);
                ProtoWriter.WriteSingle(value, dest);
            }

            if (instance.landing_position is {} landing_positionPosition)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                // The nested position is written by the Write overload for its own type, between
                // StartSubItem and EndSubItem, which mark the bounds of its body.
                var token = ProtoWriter.StartSubItem(landing_positionPosition, dest);
                Write(landing_positionPosition, dest);
                ProtoWriter.EndSubItem(token, dest);
            }

            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads fall_height from field 1 and merges landing_position from the nested message in
        /// field 2. Other fields go to extension data.
        /// </summary>
        private static protocol.pFallDownAction Read(protocol.pFallDownAction? instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance is null)
                        {
                            instance = new protocol.pFallDownAction();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // fall_height has no presence flag. A message without field 1 leaves the
                        // instance's current value unchanged.
                        instance.fall_height = source.ReadSingle();
                        break;
                    case 2:
                        if (instance is null)
                        {
                            instance = new protocol.pFallDownAction();
                            ProtoReader.NoteObject(instance, source);
                        }
                        var landingToken = ProtoReader.StartSubItem(source);
                        // Passing the existing landing_position lets repeated field-2 entries
                        // merge into one object. A null result leaves the current value in place.
                        var landingPosition = Read(instance.landing_position, source);
                        ProtoReader.EndSubItem(landingToken, source);
                        if (landingPosition is not null)
                        {
                            instance.landing_position = landingPosition;
                        }
                        break;
                    default:
                        if (instance is null)
                        {
                            instance = new protocol.pFallDownAction();
                            ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }

            if (instance is null)
            {
                instance = new protocol.pFallDownAction();
                ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Writes nickname as field 1 when it is non-null, then extension data. A null nickname
        /// produces a message with no known fields.
        /// </summary>
        private static void Write(protocol.pFindUserAction instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(protocol.pFindUserAction))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pFindUserAction), instance.GetType());
            }

            if (instance.nickname is {} nicknameValue)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(nicknameValue, dest);
            }

            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads field 1 into nickname and keeps other fields as extension data. An empty message
        /// returns a new instance whose nickname was never assigned.
        /// </summary>
        private static protocol.pFindUserAction Read(protocol.pFindUserAction? instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance is null)
                        {
                            instance = new protocol.pFindUserAction();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // A null from ReadString leaves nickname unchanged.
                        if (source.ReadString() is {} nickname)
                        {
                            instance.nickname = nickname;
                        }
                        break;
                    default:
                        if (instance is null)
                        {
                            instance = new protocol.pFindUserAction();
                            ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }

            if (instance is null)
            {
                instance = new protocol.pFindUserAction();
                ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Writes each element of result as its own field-1 sub-message, in list order. A null list
        /// writes no elements, and an empty list writes none either.
        /// </summary>
        private static void Write(protocol.pFindUserSucceededEvent instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(protocol.pFindUserSucceededEvent))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pFindUserSucceededEvent), instance.GetType());
            }

            {
                var repeatedItem = instance.result;
                if (repeatedItem is not null)
                {
                    // Repeated messages are not packed. Every element repeats the field header and
                    // gets its own length-delimited body, so three users produce three separate
                    // field-1 entries.
                    foreach (var itemItem in repeatedItem)
                    {
                        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                        var itemToken = ProtoWriter.StartSubItem(itemItem, dest);
                        // Each element goes through the Write overload for the list's element
                        // type, between its own StartSubItem/EndSubItem pair.
                        Write(itemItem, dest);
                        ProtoWriter.EndSubItem(itemToken, dest);
                    }
                }
            }

            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads a run of field-1 entries as pUserInfo sub-messages into a list and keeps any other
        /// field as extension data. It returns a non-null instance even for an empty message.
        /// </summary>
        private static protocol.pFindUserSucceededEvent Read(protocol.pFindUserSucceededEvent? instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance is null)
                        {
                            instance = new protocol.pFindUserSucceededEvent();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // The existing result list is used when there is one; otherwise a new list
                        // is created for this run of entries.
                        var results = instance.result ?? new System.Collections.Generic.List<protocol.pUserInfo>();
                        // The field number is saved so the loop below can keep reading entries
                        // while the next header carries the same number.
                        int oneFieldNumber = source.FieldNumber;
                        // After each element, TryReadFieldHeader consumes the next header only if
                        // it carries the saved number. A different field ends the run and is left
                        // for the outer loop. For example, headers 1, 1, 1, 5 read three users,
                        // then field 5 goes to the default branch.
                        do
                        {
                            var itemToken = ProtoReader.StartSubItem(source);
                            // Each element is read with a null starting instance, so every entry
                            // becomes a new pUserInfo rather than merging into an earlier one.
                            var item = Read((protocol.pUserInfo)null, source);
                            ProtoReader.EndSubItem(itemToken, source);
                            results.Add(item);
                        } while (source.TryReadFieldHeader(oneFieldNumber));

                        break;
                    default:
                        if (instance is null)
                        {
                            instance = new protocol.pFindUserSucceededEvent();
                            ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }

            if (instance is null)
            {
                instance = new protocol.pFindUserSucceededEvent();
                ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Writes target_user_id as field 1 every time and message as field 2 when it is non-null,
        /// then extension data.
        /// </summary>
        private static void Write(protocol.pFriendChatAction instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(protocol.pFriendChatAction))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pFriendChatAction), instance.GetType());
            }

            {
                // target_user_id is an Int64 varint and is written even when it is 0, so field 1
                // is always present in the output.
                var value = instance.target_user_id;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt64(value, dest);
            }

            // A null message is left out entirely rather than written as an empty string.
            if (instance.message is {} messageValue)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(messageValue, dest);
            }

            ProtoWriter.AppendExtensionData(instance, dest);
        }
                    }
#pragma warning restore SA1403 // FileMayOnlyContainASingleNamespace

#pragma warning restore CS1591, CS0612, NullableAnnotations
