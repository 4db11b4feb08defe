using System;

using ProtoBuf;
using ProtoBuf.Meta;
using protocol;

public sealed partial class LorleTix : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads into the given instance when one is passed, otherwise creates one on the first field;
    /// a field header of zero or below ends the loop.
    /// </summary>
    private static pJoinMapSucceededEvent Read(pJoinMapSucceededEvent instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 2:
                    if (instance == null)
                    {
                        // The instance is created lazily and registered with NoteObject before its
                        // fields are filled, so reference tracking can resolve it while it is
                        // still being read.
                        ProtoReader.NoteObject(instance = new pJoinMapSucceededEvent(), source);
                    }
                    // A later occurrence of field 2 overwrites an earlier one (last value wins).
                    instance.tick = source.ReadInt64();
                    break;
                case 3:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new pJoinMapSucceededEvent(), source);
                    }
                    {
                        // The existing player_info is passed in so repeated occurrences of field 3
                        // merge into one object rather than replacing it. The sub-item token must
                        // be ended even for an empty payload, or the reader's position goes wrong
                        // for the next field.
                        SubItemToken tok3 = ProtoReader.StartSubItem(source); pPlayerInfo playerInfo = Read(instance.player_info, source); ProtoReader.EndSubItem(tok3, source);
                        // A null result keeps the previous player_info instead of clearing it.
                        if (playerInfo != null) instance.player_info = playerInfo;
                    }
                    break;
                // Any field other than 2 or 3, including field 1, is kept as extension data so it
                // survives a round trip.
                default:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new pJoinMapSucceededEvent(), source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        // An empty message, or one that ends before any field, still yields a new registered
        // instance, so callers never get null back.
        if (instance == null)
        {
            ProtoReader.NoteObject(instance = new pJoinMapSucceededEvent(), source);
        }
        return instance;
    }
    private static void Write(pLeaveMapAction instance, ProtoWriter dest)
    {
        // Only the exact type is accepted; a derived instance throws because this writer knows
        // nothing about extra members a subclass might add.
        if (instance.GetType() != typeof(pLeaveMapAction)) TypeModel.ThrowUnexpectedSubtype(typeof(pLeaveMapAction), instance.GetType());
        // This message has no known fields, so only the preserved unknown fields are written back.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Every field is unknown here, so everything read goes to extension data and nothing is
    /// dropped.
    /// </summary>
    private static pLeaveMapAction Read(pLeaveMapAction instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                default:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new pLeaveMapAction(), source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        if (instance == null)
        {
            ProtoReader.NoteObject(instance = new pLeaveMapAction(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes field 1 as a varint, then any preserved unknown fields.
    /// </summary>
    private static void Write(pLeaveMapFailedEvent instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(pLeaveMapFailedEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(pLeaveMapFailedEvent), instance.GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // Field 1 is always written, even for the enum's default value. The reader therefore
        // always sees an explicit code from this writer.
        switch (instance.error_code)
        {
            case ActionError.ACTION_ERROR_USERNAME_TOO_SHORT: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_PASSWORD_TOO_SHORT: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_USERNAME_TOO_LONG: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_PASSWORD_TOO_LONG: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_PASSWORDS_DONT_MATCH: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_USERNAME_TAKEN: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_KEY_TAKEN: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_WRONG_PASSWORD: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_INVALID_JWT: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_INVALID_CREDENTIALS: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_EMAIL_REQUIRED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_SPACE_IN_USERNAME: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_ACCOUNT_NOT_APPROVED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_KEY_DOESNT_EXIST: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_MAIL_DONT_MATCH: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_CONFIRM_BY_USERNAME_EMAIL: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_MAX_PAYMENT_METHODS: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_CANT_SEND_CHAT_MESSAGE: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_NO_CURRENT_MEETING: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_FORBIDDEN_CHARACTERS: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_CANT_CREATE_TO: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_CANT_CREATE_ROOM: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_AUTOMATIC_PURGE_ON: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_INVALID_USERNAME: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_INVALID_EMAIL: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_PASSWORDS_TOO_SIMMILAR: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_INVALID_PARAMETERS: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_OUT_OF_DATE: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_ACCESS_DENIED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_PASSWORD_PEOPLE_FORBIDDEN: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_METRICS_SCRIPT_FORBIDDEN: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_PRIVATE_MODEL: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_ADULT_MODEL: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_FINDER_BANNED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_VISITING_BANNED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_BUILDER_ACTIONS_BANNED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_CANT_PROCEED_AS_NON_VOLATILE: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_MONTHLY_EMAIL_LIMIT_REACHED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_RESPONSE_TOO_SHORT: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_RESPONSE_TOO_LONG: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_CODE_TOO_SHORT: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_CODE_TOO_LONG: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_UNTRUSTED_REQUEST: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_WEB_ERROR: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_INVALID_IPXPAY_TOKEN: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_INVALID_IPXPAY_PRODUCT_ID: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_PAYMENT_VALIDATION_FAILED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_PAYMENT_VALIDATION_IN_PROGRESS: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_CANT_LIST_CLAIMED_IPXPAY_PURCHASES: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_CANT_VALIDATE_EMPTY_IPXPAY_RECEIPT: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_INVALID_AUTH_IPXPAY_TOKEN: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_INVALID_PERMANENT_CREDITS_UPDATE_COMMAND: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_INVALID_PERMANENT_CREDITS_UPDATE_AMOUNT: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_IPXPAY_REASON_TOO_SHORT: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_IPXPAY_REASON_TOO_LONG: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_INVALID_PERMANENT_CREDITS_UPDATE_SIGN: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_IPXPAY_ITEM_NOT_PURCHASABLE: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_IPXPAY_NONCLAIMABLE_PURCHASES: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_IPXPAY_UNKNOWN_PURCHASES: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_IPXPAY_GIFTABLE: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_INSUFFICIENT_INVENTORY: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_INVALID_GIFT_KEY: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_LOCKED_GIFT_KEY: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_NO_HMD_HIGHLIGHT_PURCHASES: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_INVALID_PARAMETER: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_CANT_SELL_INVENTORY: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_CANT_FIND_LEADERBOARD_ENTRY: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_INVALID_BUILD_PURCHASE: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_INVALID_PROMO_CODE: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_SDK_UNAVAILABLE: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_INVALID_JOIN_IN_METHOD: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_INVALID_ROOM_TYPE: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_SCRIPT_CODE_IS_NULL: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_ADMIN_SUCCESS: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_PARTY_INVITE_SENT: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_KEYSERVER_DOUBLE_AUTHENTICATION_REQUIRED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_KEYSERVER_TIMEOUT: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_KEYSERVER_CODE_MAX_REDEEMS_REACHED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_KEYSERVER_CODE_INVALID: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_KEYSERVER_LICENSE_SHARE_ACCOUNT_VERIFICATION_REQ: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_KEYSERVER_UNSUPPORTED_FOR_ECOMMERCE: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_PARTY_ALREADY_MEMBER: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_PARTY_NOT_FOUND: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_PARTY_NOT_MEMBER: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_PARTY_NOT_LEADER: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_PARTY_NAME_BADLY_FORMED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_PARTY_NAME_TOO_LONG: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_PARTY_DATA_TOO_LARGE: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_PARTY_CLIENT_NOT_SUBSCRIBED: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            case ActionError.ACTION_ERROR_PARTY_GROUP_LIMIT: ProtoWriter.WriteInt32((int)(instance.error_code), dest); break;
            // Writing is as strict as reading: an error_code with no case here throws instead of
            // emitting a number the reader would reject. The cases here and the read table must
            // stay in step, or a value could be written that the other side refuses.
            default: ProtoWriter.ThrowEnumException(dest, instance.error_code); break;
        }
        // Extension data goes last, after the known field, so unknown fields are re-emitted after
        // the ones this code understands.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// The error code is validated against the fixed table below; unknown fields are kept.
    /// </summary>
    private static pLeaveMapFailedEvent Read(pLeaveMapFailedEvent instance, ProtoReader source)
    {
        // The local starts at the enum's default and is copied to the instance only when field 1
        // arrives. A message without field 1 leaves whatever error_code the constructor or an
        // existing instance already held.
        ActionError error_code = default(ActionError);
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new pLeaveMapFailedEvent(), source);
                    }
                    // The wire value is read as a plain Int32 and mapped case by case rather than
                    // cast, so only listed numbers can ever reach error_code.
                    int rawValue = source.ReadInt32();
                    switch (rawValue)
                    {
                        case 1: error_code = ActionError.ACTION_ERROR_USERNAME_TOO_SHORT; break;
                        case 2: error_code = ActionError.ACTION_ERROR_PASSWORD_TOO_SHORT; break;
                        case 3: error_code = ActionError.ACTION_ERROR_USERNAME_TOO_LONG; break;
                        case 4: error_code = ActionError.ACTION_ERROR_PASSWORD_TOO_LONG; break;
                        case 5: error_code = ActionError.ACTION_ERROR_PASSWORDS_DONT_MATCH; break;
                        case 7: error_code = ActionError.ACTION_ERROR_USERNAME_TAKEN; break;
                        case 8: error_code = ActionError.ACTION_ERROR_KEY_TAKEN; break;
                        case 9: error_code = ActionError.ACTION_ERROR_WRONG_PASSWORD; break;
                        case 10: error_code = ActionError.ACTION_ERROR_INVALID_JWT; break;
                        case 11: error_code = ActionError.ACTION_ERROR_INVALID_CREDENTIALS; break;
                        case 12: error_code = ActionError.ACTION_ERROR_EMAIL_REQUIRED; break;
                        case 13: error_code = ActionError.ACTION_ERROR_SPACE_IN_USERNAME; break;
                        case 14: error_code = ActionError.ACTION_ERROR_ACCOUNT_NOT_APPROVED; break;
                        case 15: error_code = ActionError.ACTION_ERROR_KEY_DOESNT_EXIST; break;
                        case 16: error_code = ActionError.ACTION_ERROR_MAIL_DONT_MATCH; break;
                        case 17: error_code = ActionError.ACTION_ERROR_CONFIRM_BY_USERNAME_EMAIL; break;
                        case 18: error_code = ActionError.ACTION_ERROR_MAX_PAYMENT_METHODS; break;
                        case 19: error_code = ActionError.ACTION_ERROR_CANT_SEND_CHAT_MESSAGE; break;
                        case 20: error_code = ActionError.ACTION_ERROR_NO_CURRENT_MEETING; break;
                        case 21: error_code = ActionError.ACTION_ERROR_FORBIDDEN_CHARACTERS; break;
                        case 22: error_code = ActionError.ACTION_ERROR_CANT_CREATE_TO; break;
                        case 23: error_code = ActionError.ACTION_ERROR_CANT_CREATE_ROOM; break;
                        case 24: error_code = ActionError.ACTION_ERROR_AUTOMATIC_PURGE_ON; break;
                        case 25: error_code = ActionError.ACTION_ERROR_INVALID_USERNAME; break;
                        case 26: error_code = ActionError.ACTION_ERROR_INVALID_EMAIL; break;
                        case 27: error_code = ActionError.ACTION_ERROR_PASSWORDS_TOO_SIMMILAR; break;
                        case 28: error_code = ActionError.ACTION_ERROR_INVALID_PARAMETERS; break;
                        case 29: error_code = ActionError.ACTION_ERROR_OUT_OF_DATE; break;
                        case 30: error_code = ActionError.ACTION_ERROR_ACCESS_DENIED; break;
                        case 31: error_code = ActionError.ACTION_ERROR_PASSWORD_PEOPLE_FORBIDDEN; break;
                        case 32: error_code = ActionError.ACTION_ERROR_METRICS_SCRIPT_FORBIDDEN; break;
                        case 33: error_code = ActionError.ACTION_ERROR_PRIVATE_MODEL; break;
                        case 34: error_code = ActionError.ACTION_ERROR_ADULT_MODEL; break;
                        case 35: error_code = ActionError.ACTION_ERROR_FINDER_BANNED; break;
                        case 36: error_code = ActionError.ACTION_ERROR_VISITING_BANNED; break;
                        case 37: error_code = ActionError.ACTION_ERROR_BUILDER_ACTIONS_BANNED; break;
                        case 38: error_code = ActionError.ACTION_ERROR_CANT_PROCEED_AS_NON_VOLATILE; break;
                        case 39: error_code = ActionError.ACTION_ERROR_MONTHLY_EMAIL_LIMIT_REACHED; break;
                        case 40: error_code = ActionError.ACTION_ERROR_RESPONSE_TOO_SHORT; break;
                        case 42: error_code = ActionError.ACTION_ERROR_RESPONSE_TOO_LONG; break;
                        case 43: error_code = ActionError.ACTION_ERROR_CODE_TOO_SHORT; break;
                        case 44: error_code = ActionError.ACTION_ERROR_CODE_TOO_LONG; break;
                        case 45: error_code = ActionError.ACTION_ERROR_UNTRUSTED_REQUEST; break;
                        case 46: error_code = ActionError.ACTION_ERROR_WEB_ERROR; break;
                        case 47: error_code = ActionError.ACTION_ERROR_INVALID_IPXPAY_TOKEN; break;
                        case 48: error_code = ActionError.ACTION_ERROR_INVALID_IPXPAY_PRODUCT_ID; break;
                        case 49: error_code = ActionError.ACTION_ERROR_PAYMENT_VALIDATION_FAILED; break;
                        case 51: error_code = ActionError.ACTION_ERROR_PAYMENT_VALIDATION_IN_PROGRESS; break;
                        case 52: error_code = ActionError.ACTION_ERROR_CANT_LIST_CLAIMED_IPXPAY_PURCHASES; break;
                        case 53: error_code = ActionError.ACTION_ERROR_CANT_VALIDATE_EMPTY_IPXPAY_RECEIPT; break;
                        case 54: error_code = ActionError.ACTION_ERROR_INVALID_AUTH_IPXPAY_TOKEN; break;
                        case 55: error_code = ActionError.ACTION_ERROR_INVALID_PERMANENT_CREDITS_UPDATE_COMMAND; break;
                        case 56: error_code = ActionError.ACTION_ERROR_INVALID_PERMANENT_CREDITS_UPDATE_AMOUNT; break;
                        case 57: error_code = ActionError.ACTION_ERROR_IPXPAY_REASON_TOO_SHORT; break;
                        case 58: error_code = ActionError.ACTION_ERROR_IPXPAY_REASON_TOO_LONG; break;
                        case 59: error_code = ActionError.ACTION_ERROR_INVALID_PERMANENT_CREDITS_UPDATE_SIGN; break;
                        case 60: error_code = ActionError.ACTION_ERROR_IPXPAY_ITEM_NOT_PURCHASABLE; break;
                        case 61: error_code = ActionError.ACTION_ERROR_IPXPAY_NONCLAIMABLE_PURCHASES; break;
                        case 62: error_code = ActionError.ACTION_ERROR_IPXPAY_UNKNOWN_PURCHASES; break;
                        case 63: error_code = ActionError.ACTION_ERROR_IPXPAY_GIFTABLE; break;
                        case 64: error_code = ActionError.ACTION_ERROR_INSUFFICIENT_INVENTORY; break;
                        case 66: error_code = ActionError.ACTION_ERROR_INVALID_GIFT_KEY; break;
                        case 67: error_code = ActionError.ACTION_ERROR_LOCKED_GIFT_KEY; break;
                        case 68: error_code = ActionError.ACTION_ERROR_NO_HMD_HIGHLIGHT_PURCHASES; break;
                        case 69: error_code = ActionError.ACTION_ERROR_INVALID_PARAMETER; break;
                        case 70: error_code = ActionError.ACTION_ERROR_CANT_SELL_INVENTORY; break;
                        case 71: error_code = ActionError.ACTION_ERROR_CANT_FIND_LEADERBOARD_ENTRY; break;
                        case 72: error_code = ActionError.ACTION_ERROR_INVALID_BUILD_PURCHASE; break;
                        case 73: error_code = ActionError.ACTION_ERROR_INVALID_PROMO_CODE; break;
                        case 74: error_code = ActionError.ACTION_ERROR_SDK_UNAVAILABLE; break;
                        case 75: error_code = ActionError.ACTION_ERROR_INVALID_JOIN_IN_METHOD; break;
                        case 76: error_code = ActionError.ACTION_ERROR_INVALID_ROOM_TYPE; break;
                        case 77: error_code = ActionError.ACTION_ERROR_SCRIPT_CODE_IS_NULL; break;
                        case 78: error_code = ActionError.ACTION_ERROR_ADMIN_SUCCESS; break;
                        case 79: error_code = ActionError.ACTION_ERROR_PARTY_INVITE_SENT; break;
                        case 80: error_code = ActionError.ACTION_ERROR_KEYSERVER_DOUBLE_AUTHENTICATION_REQUIRED; break;
                        case 81: error_code = ActionError.ACTION_ERROR_KEYSERVER_TIMEOUT; break;
                        case 82: error_code = ActionError.ACTION_ERROR_KEYSERVER_CODE_MAX_REDEEMS_REACHED; break;
                        case 83: error_code = ActionError.ACTION_ERROR_KEYSERVER_CODE_INVALID; break;
                        case 84: error_code = ActionError.ACTION_ERROR_KEYSERVER_LICENSE_SHARE_ACCOUNT_VERIFICATION_REQ; break;
                        case 85: error_code = ActionError.ACTION_ERROR_KEYSERVER_UNSUPPORTED_FOR_ECOMMERCE; break;
                        case 86: error_code = ActionError.ACTION_ERROR_PARTY_ALREADY_MEMBER; break;
                        case 87: error_code = ActionError.ACTION_ERROR_PARTY_NOT_FOUND; break;
                        case 88: error_code = ActionError.ACTION_ERROR_PARTY_NOT_MEMBER; break;
                        case 89: error_code = ActionError.ACTION_ERROR_PARTY_NOT_LEADER; break;
                        case 90: error_code = ActionError.ACTION_ERROR_PARTY_NAME_BADLY_FORMED; break;
                        case 91: error_code = ActionError.ACTION_ERROR_PARTY_NAME_TOO_LONG; break;
                        case 92: error_code = ActionError.ACTION_ERROR_PARTY_DATA_TOO_LARGE; break;
                        case 93: error_code = ActionError.ACTION_ERROR_PARTY_CLIENT_NOT_SUBSCRIBED; break;
                        case 94: error_code = ActionError.ACTION_ERROR_PARTY_GROUP_LIMIT; break;
                        // Any raw value without a case throws, including the gaps in the numbering
                        // (6, 41, 50 and 65 and anything above 94), so a peer sending a newer code
                        // fails the whole read rather than storing an unnamed enum value.
                        default: source.ThrowEnumException(typeof(ActionError), rawValue); break;
                    }
                    // The assignment comes after the switch, so a rejected value throws before the
                    // instance is touched.
                    instance.error_code = error_code;
                    break;
                default:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new pLeaveMapFailedEvent(), source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        if (instance == null)
        {
            ProtoReader.NoteObject(instance = new pLeaveMapFailedEvent(), source);
        }
        return instance;
    }
    /// <summary>
    /// Both fields are written unconditionally, so a zero strikes_count or ttl still appears on the
    /// wire.
    /// </summary>
    private static void Write(pLightning instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(pLightning)) TypeModel.ThrowUnexpectedSubtype(typeof(pLightning), instance.GetType());
        // The same local is reused for both values; each header is written just before its value.
        int num = instance.strikes_count;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        num = instance.ttl;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// A field that is absent leaves the constructor's or existing instance's value in place rather
    /// than forcing zero.
    /// </summary>
    private static pLightning Read(pLightning instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new pLightning(), source);
                    }
                    // A repeated field 1 or 2 overwrites the earlier value.
                    instance.strikes_count = source.ReadInt32();
                    break;
                case 2:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new pLightning(), source);
                    }
                    instance.ttl = source.ReadInt32();
                    break;
                default:
                    if (instance == null)
                    {
                        ProtoReader.NoteObject(instance = new pLightning(), source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        if (instance == null)
        {
            ProtoReader.NoteObject(instance = new pLightning(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes the credential type, then whichever credential blocks are present. Nothing here
    /// requires the blocks to match the type, and both may be written together.
    /// </summary>
    private static void Write(pLoginAction instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(pLoginAction)) TypeModel.ThrowUnexpectedSubtype(typeof(pLoginAction), instance.GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // Only the two listed credential types are written; any other value throws before any
        // credential data is emitted.
        switch (instance.type)
        {
            case pCredentialsType.USERNAME_CREDENTIALS: ProtoWriter.WriteInt32((int)(instance.type), dest); break;
            case pCredentialsType.FACEBOOK_CREDENTIALS: ProtoWriter.WriteInt32((int)(instance.type), dest); break;
            default: ProtoWriter.ThrowEnumException(dest, instance.type); break;
        }
        // A null credential block is simply omitted. There is no empty placeholder, so the reader
        // sees the field as absent.
        if (instance.guest_login_credentials != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            // The sub-item token brackets the nested message so its length prefix is filled in; it
            // must be ended before the next field header is written.
            SubItemToken token = ProtoWriter.StartSubItem(instance.guest_login_credentials, dest);
            Write(instance.guest_login_credentials, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        if (instance.facebook_login_credentials != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(instance.facebook_login_credentials, dest);
            Write(instance.facebook_login_credentials, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        // Preserved unknown fields are appended after all known fields, as in the other writers.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
}
