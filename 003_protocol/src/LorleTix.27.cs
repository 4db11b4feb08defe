using System;
using System.Collections.Generic;

using global::ProtoBuf;
using global::ProtoBuf.Meta;

/// <summary>
/// An optimised serializer class with no support for reflection or reference semantics
/// </summary>
public sealed partial class LorleTix : TypeModel
{
    private static void Write(global::protocol.pRegisterAction a, global::ProtoBuf.ProtoWriter b)
    {
        // The exact runtime type is required, because this writer only knows the fields of this
        // class; a subclass would lose its own fields, so it is rejected instead.
        if((object)a.GetType() != typeof(global::protocol.pRegisterAction)) TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pRegisterAction), a.GetType());
        // serialize type:
        {
            global::protocol.pCredentialsType val = a.type;
            // Field 1 is always written, even when it holds the enum's default value, so the
            // receiver always sees an explicit credentials type.
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            // Each enum member maps to a fixed wire number (GUEST is 1, FACEBOOK is 2) rather than
            // its underlying value. Adding a member needs a matching case here and in Read, or it
            // throws.
            switch(val)
            {
                case global::protocol.pCredentialsType.GUEST: ProtoWriter.WriteInt32((int)1, b); break;
                case global::protocol.pCredentialsType.FACEBOOK: ProtoWriter.WriteInt32((int)2, b); break;
                // A value with no mapped wire number throws instead of sending a number the other
                // side cannot decode.
                default: ProtoWriter.ThrowEnumException(b, val); break;
            }
        }
        // serialize guest_register_credentials:
        if(a.guest_register_credentials != null)
        {
            var tmp = a.guest_register_credentials;
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
            // StartSubItem and EndSubItem must be paired around the nested write so the length
            // prefix of field 2 covers exactly the credentials bytes.
            var token = ProtoWriter.StartSubItem(tmp, b);
            Write(tmp, b);
            ProtoWriter.EndSubItem(token, b);
        }
        // serialize facebook_register_credentials:
        if(a.facebook_register_credentials != null)
        {
            var tmp = a.facebook_register_credentials;
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
            // The same length-prefixed framing as field 2; both credential fields are written if
            // both are set, and nothing here enforces that only one matches the type.
            var token = ProtoWriter.StartSubItem(tmp, b);
            Write(tmp, b);
            ProtoWriter.EndSubItem(token, b);
        }
        // Unknown fields kept from an earlier read are written back after the known fields, so a
        // round trip does not drop data from a newer peer.
        ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Reads into a when it is given, or into a new instance otherwise. Fields seen later overwrite
    /// or merge into earlier ones.
    /// </summary>
    private static global::protocol.pRegisterAction Read(global::protocol.pRegisterAction a, global::ProtoBuf.ProtoReader b)
    {
        int _;
        // The field is only assigned when field 1 is present, so a message without it leaves
        // a.type as the object already holds it.
        global::protocol.pCredentialsType type = (global::protocol.pCredentialsType)default(global::protocol.pCredentialsType);
        while((_ = b.ReadFieldHeader()) > 0)
        {
            switch(_)
            {
                case 1:
                    // The instance is created lazily on the first field. NoteObject registers it
                    // with the reader before any nested reads.
                    if(a == null) ProtoReader.NoteObject(a=new global::protocol.pRegisterAction(), b);
                    var tmp_type = b.ReadInt32();
                    switch(tmp_type)
                    {
                        case 1: type = global::protocol.pCredentialsType.GUEST; break;
                        case 2: type = global::protocol.pCredentialsType.FACEBOOK; break;
                        // An unknown wire number throws instead of being kept as an extension, so
                        // a peer sending a newer credentials type fails here.
                        default: b.ThrowEnumException(typeof(global::protocol.pCredentialsType), tmp_type); break;
                    }
                    a.type = type;
                    break;
                case 2:
                    if(a == null) ProtoReader.NoteObject(a=new global::protocol.pRegisterAction(), b);
                    var tmp_guest_register_credentials = a.guest_register_credentials;
                    var token_guest_register_credentials = ProtoReader.StartSubItem(b);
                    // The existing credentials object is passed in, so a repeated field 2 merges
                    // into it rather than replacing it.
                    var read_guest_register_credentials = global::LorleTix.Read(tmp_guest_register_credentials, b);
                    ProtoReader.EndSubItem(token_guest_register_credentials, b);
                    // A null result keeps the previous value instead of clearing it.
                    if(read_guest_register_credentials != null) a.guest_register_credentials = read_guest_register_credentials;
                    break;
                case 3:
                    if(a == null) ProtoReader.NoteObject(a=new global::protocol.pRegisterAction(), b);
                    var tmp_facebook_register_credentials = a.facebook_register_credentials;
                    var token_facebook_register_credentials = ProtoReader.StartSubItem(b);
                    var read_facebook_register_credentials = global::LorleTix.Read(tmp_facebook_register_credentials, b);
                    ProtoReader.EndSubItem(token_facebook_register_credentials, b);
                    if(read_facebook_register_credentials != null) a.facebook_register_credentials = read_facebook_register_credentials;
                    break;
                default:
                    if(a == null) ProtoReader.NoteObject(a=new global::protocol.pRegisterAction(), b);
                    // Unrecognised fields are stored on the object so that Write can re-emit them.
                    b.AppendExtensionData(a);
                    break;
            }
        }
        // An empty message still yields a fresh instance; this method never returns null.
        if(a == null) ProtoReader.NoteObject(a=new global::protocol.pRegisterAction(), b);
        return a;
    }
    /// <summary>
    /// Writes the failure reply: a required error code in field 1, then zero or more nickname
    /// strings in field 2.
    /// </summary>
    private static void Write(global::protocol.pRegisterFailedEvent a, global::ProtoBuf.ProtoWriter b)
    {
        if((object)a.GetType() != typeof(global::protocol.pRegisterFailedEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pRegisterFailedEvent), a.GetType());
        // serialize error_code:
        {
            global::protocol.ActionError val = a.error_code;
            // Field 1 is always written. Wire numbers 6, 41, 50 and 65 are mapped to no member, so
            // they are never sent and Read rejects them.
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            // The cases here must stay in step with the cases in Read. A member added on one side
            // only breaks the round trip for that code.
            switch(val)
            {
                case global::protocol.ActionError.UNDEFINED_ERROR: ProtoWriter.WriteInt32((int)1, b); break;
                case global::protocol.ActionError.EMPTY_NICK: ProtoWriter.WriteInt32((int)2, b); break;
                case global::protocol.ActionError.EMPTY_EMAIL: ProtoWriter.WriteInt32((int)3, b); break;
                case global::protocol.ActionError.EMPTY_PASSWORD: ProtoWriter.WriteInt32((int)4, b); break;
                case global::protocol.ActionError.INVALID_CHARACTERS_EMAIL: ProtoWriter.WriteInt32((int)5, b); break;
                case global::protocol.ActionError.INVALID_CHARACTERS_NICK: ProtoWriter.WriteInt32((int)7, b); break;
                case global::protocol.ActionError.INVALID_CHARACTERS_PASSWORD: ProtoWriter.WriteInt32((int)8, b); break;
                case global::protocol.ActionError.NICK_IN_USE: ProtoWriter.WriteInt32((int)9, b); break;
                case global::protocol.ActionError.REACHED_MAX_LIMIT_OF_GUEST_ACCOUNTS_OF_DEVICE: ProtoWriter.WriteInt32((int)10, b); break;
                case global::protocol.ActionError.PASSWORD_LENGTH_UNDER_MINIMUM: ProtoWriter.WriteInt32((int)11, b); break;
                case global::protocol.ActionError.PASSWORD_LENGTH_OVER_MAXIMUM: ProtoWriter.WriteInt32((int)12, b); break;
                case global::protocol.ActionError.NICK_LENGTH_UNDER_MINIMUM: ProtoWriter.WriteInt32((int)13, b); break;
                case global::protocol.ActionError.NICK_LENGTH_OVER_MAXIMUM: ProtoWriter.WriteInt32((int)14, b); break;
                case global::protocol.ActionError.INVALID_GENDER: ProtoWriter.WriteInt32((int)15, b); break;
                case global::protocol.ActionError.INVALID_BIRTHDATE_FORMAT: ProtoWriter.WriteInt32((int)16, b); break;
                case global::protocol.ActionError.BIRTHDATE_IS_IN_THE_FUTURE: ProtoWriter.WriteInt32((int)17, b); break;
                case global::protocol.ActionError.YOU_ARE_NOT_ALLOWED_TO_USE_OUR_SERVICE_BECAUSE_YOUR_AGE_IS_UNDER_MINIMUM: ProtoWriter.WriteInt32((int)18, b); break;
                case global::protocol.ActionError.YOU_ARE_NOT_ALLOWED_TO_USE_OUR_SERVICE_BECAUSE_YOUR_AGE_IS_OVER_MAXIMUM: ProtoWriter.WriteInt32((int)19, b); break;
                case global::protocol.ActionError.NICK_CONTAINS_BANNED_WORDS: ProtoWriter.WriteInt32((int)20, b); break;
                case global::protocol.ActionError.WRONG_COUNTRY: ProtoWriter.WriteInt32((int)21, b); break;
                case global::protocol.ActionError.STORE_REVIEW_ACCOUNT_ALREADY_EXISTS: ProtoWriter.WriteInt32((int)22, b); break;
                case global::protocol.ActionError.GUEST_ACCOUNTS_ARE_NOT_ALLOWED_ON_THIS_COUNTRY: ProtoWriter.WriteInt32((int)23, b); break;
                case global::protocol.ActionError.GUEST_ACCOUNTS_ARE_NOT_ALLOWED_ON_THIS_VERSION: ProtoWriter.WriteInt32((int)24, b); break;
                case global::protocol.ActionError.CANNOT_LINK_GUEST_ACCOUNTS_IN_LIVE_COUNTRIES: ProtoWriter.WriteInt32((int)25, b); break;
                case global::protocol.ActionError.CANNOT_LINK_STORE_REVIEW_ACCOUNTS_IN_LIVE_COUNTRIES: ProtoWriter.WriteInt32((int)26, b); break;
                case global::protocol.ActionError.CANNOT_LINK_MINOR_ACCOUNTS_IN_LIVE_COUNTRIES: ProtoWriter.WriteInt32((int)27, b); break;
                case global::protocol.ActionError.CANNOT_LINK_EMPTY_BIRTHDATE_IN_LIVE_COUNTRIES: ProtoWriter.WriteInt32((int)28, b); break;
                case global::protocol.ActionError.NICK_IS_NOT_BIRTHDATE: ProtoWriter.WriteInt32((int)29, b); break;
                case global::protocol.ActionError.FACEBOOK_USER_ALREADY_EXISTS: ProtoWriter.WriteInt32((int)30, b); break;
                case global::protocol.ActionError.CANNOT_LINK_GOOGLE_ACCOUNTS_IN_LIVE_COUNTRIES: ProtoWriter.WriteInt32((int)31, b); break;
                case global::protocol.ActionError.GOOGLE_USER_ALREADY_EXISTS: ProtoWriter.WriteInt32((int)32, b); break;
                case global::protocol.ActionError.TWITTER_USER_ALREADY_EXISTS: ProtoWriter.WriteInt32((int)33, b); break;
                case global::protocol.ActionError.BIRTHDATE_IS_UNDER_MINIMUM: ProtoWriter.WriteInt32((int)34, b); break;
                case global::protocol.ActionError.CANNOT_LINK_ACCOUNT_BELLOW_MINIMUM_AGE: ProtoWriter.WriteInt32((int)35, b); break;
                case global::protocol.ActionError.CANNOT_CONTINUE_REGISTRATION: ProtoWriter.WriteInt32((int)36, b); break;
                case global::protocol.ActionError.FACEBOOK_GRAPH_ERROR: ProtoWriter.WriteInt32((int)37, b); break;
                case global::protocol.ActionError.GEOIP_LOOKUP_FAILED: ProtoWriter.WriteInt32((int)38, b); break;
                case global::protocol.ActionError.CANNOT_SET_USERNAME_DURING_REGISTER: ProtoWriter.WriteInt32((int)39, b); break;
                case global::protocol.ActionError.SIGNIN_ERROR: ProtoWriter.WriteInt32((int)40, b); break;
                case global::protocol.ActionError.INVALID_ID_IN_URL: ProtoWriter.WriteInt32((int)42, b); break;
                case global::protocol.ActionError.LABS_HAS_NO_CAMPS: ProtoWriter.WriteInt32((int)43, b); break;
                case global::protocol.ActionError.USER_DOES_NOT_EXISTS: ProtoWriter.WriteInt32((int)44, b); break;
                case global::protocol.ActionError.FRIENDSHIP_IS_ALREADY_ACCEPTED: ProtoWriter.WriteInt32((int)45, b); break;
                case global::protocol.ActionError.FRIENDSHIP_IS_ALREADY_REQUESTED: ProtoWriter.WriteInt32((int)46, b); break;
                case global::protocol.ActionError.CANNOT_REQUEST_INVITE_TO_SELF: ProtoWriter.WriteInt32((int)47, b); break;
                case global::protocol.ActionError.EVENT_DOES_NOT_EXISTS: ProtoWriter.WriteInt32((int)48, b); break;
                case global::protocol.ActionError.INVITE_DOES_NOT_EXISTS: ProtoWriter.WriteInt32((int)49, b); break;
                case global::protocol.ActionError.CANNOT_ACCEPT_OR_REJECT_YOUR_OWN_FRIENDSHIP: ProtoWriter.WriteInt32((int)51, b); break;
                case global::protocol.ActionError.YOU_DONT_HAVE_ACCESS_TO_THIS_PLACE: ProtoWriter.WriteInt32((int)52, b); break;
                case global::protocol.ActionError.YOU_MUST_BE_OWNER_OF_THE_PLACE_TO_EDIT_IT: ProtoWriter.WriteInt32((int)53, b); break;
                case global::protocol.ActionError.PLACE_NAME_IS_OUT_OF_LENGTH_BOUNDARY: ProtoWriter.WriteInt32((int)54, b); break;
                case global::protocol.ActionError.PLACE_NAME_OR_DESCRIPTION_CONTAINS_BANNED_WORDS: ProtoWriter.WriteInt32((int)55, b); break;
                case global::protocol.ActionError.PLACE_NAME_NOT_FOUND: ProtoWriter.WriteInt32((int)56, b); break;
                case global::protocol.ActionError.PLACE_NAME_IS_INVALID: ProtoWriter.WriteInt32((int)57, b); break;
                case global::protocol.ActionError.PLACE_NAME_OR_PASSWORD_IS_INVALID: ProtoWriter.WriteInt32((int)58, b); break;
                case global::protocol.ActionError.CANNOT_TELEPORT_TO_PLACE: ProtoWriter.WriteInt32((int)59, b); break;
                case global::protocol.ActionError.CANNOT_CREATE_PLACE_MEETING: ProtoWriter.WriteInt32((int)60, b); break;
                case global::protocol.ActionError.CANNOT_JOIN_PLACE_MEETING: ProtoWriter.WriteInt32((int)61, b); break;
                case global::protocol.ActionError.CANNOT_ACCEPT_PLACE_MEETING_INVITE: ProtoWriter.WriteInt32((int)62, b); break;
                case global::protocol.ActionError.EVENT_ALREADY_CANCELLED: ProtoWriter.WriteInt32((int)63, b); break;
                case global::protocol.ActionError.EVENT_DESCRIPTION_CONTAINS_BANNED_WORDS: ProtoWriter.WriteInt32((int)64, b); break;
                case global::protocol.ActionError.INVALID_DATE: ProtoWriter.WriteInt32((int)66, b); break;
                case global::protocol.ActionError.EVENT_NAME_IS_OUT_OF_LENGTH_BOUNDARY: ProtoWriter.WriteInt32((int)67, b); break;
                case global::protocol.ActionError.NAVIGATION_START_ADDRESS_IS_BLOCKED: ProtoWriter.WriteInt32((int)68, b); break;
                case global::protocol.ActionError.NAVIGATION_END_ADDRESS_IS_BLOCKED: ProtoWriter.WriteInt32((int)69, b); break;
                case global::protocol.ActionError.NOT_ALL_FAVOURITES_POIS_WERE_FOUND: ProtoWriter.WriteInt32((int)70, b); break;
                case global::protocol.ActionError.NOT_ALLOWED_BY_VIP_MODE: ProtoWriter.WriteInt32((int)71, b); break;
                case global::protocol.ActionError.INVALID_PLACE_TAGS: ProtoWriter.WriteInt32((int)72, b); break;
                case global::protocol.ActionError.USER_DOES_NOT_HAVE_COINS_TO_BUY_THIS_ITEM: ProtoWriter.WriteInt32((int)73, b); break;
                case global::protocol.ActionError.EXCEEDED_NUMBER_OF_LISTENERS_FOR_THIS_NAME: ProtoWriter.WriteInt32((int)74, b); break;
                case global::protocol.ActionError.INVALID_GRID_TEMPLATE: ProtoWriter.WriteInt32((int)75, b); break;
                case global::protocol.ActionError.USER_IS_NOT_A_BETA_TESTER: ProtoWriter.WriteInt32((int)76, b); break;
                case global::protocol.ActionError.INVALID_DEVICE: ProtoWriter.WriteInt32((int)77, b); break;
                case global::protocol.ActionError.BUILD_NUMBER_REJECTED_BY_OPTIMIZER: ProtoWriter.WriteInt32((int)78, b); break;
                case global::protocol.ActionError.TOO_MANY_BUILD_ATTEMPTS_FOR_PROJECT: ProtoWriter.WriteInt32((int)79, b); break;
                case global::protocol.ActionError.NOT_ENOUGH_SPACE: ProtoWriter.WriteInt32((int)80, b); break;
                case global::protocol.ActionError.CANNOT_EDIT_PLACE_IN_STUDIO_MODE: ProtoWriter.WriteInt32((int)81, b); break;
                case global::protocol.ActionError.CANNOT_TELEPORT_TO_PLACE_IN_STUDIO_MODE: ProtoWriter.WriteInt32((int)82, b); break;
                case global::protocol.ActionError.CANNOT_JOIN_PLACE_MEETING_IN_STUDIO_MODE: ProtoWriter.WriteInt32((int)83, b); break;
                case global::protocol.ActionError.PLACE_NOT_IN_STUDIO_MODE: ProtoWriter.WriteInt32((int)84, b); break;
                case global::protocol.ActionError.PLACE_NAME_IS_UNDER_MINIMUM: ProtoWriter.WriteInt32((int)85, b); break;
                case global::protocol.ActionError.NOT_ALLOWED_DAILY_GUEST_LIMIT: ProtoWriter.WriteInt32((int)86, b); break;
                case global::protocol.ActionError.USERNAME_CONTAINS_INVALID_CHARACTERS: ProtoWriter.WriteInt32((int)87, b); break;
                case global::protocol.ActionError.LINE_PURCHASE_OPTION_NOT_FOUND: ProtoWriter.WriteInt32((int)88, b); break;
                case global::protocol.ActionError.NOT_ALLOWED_COUNTRY_FOR_LINE: ProtoWriter.WriteInt32((int)89, b); break;
                case global::protocol.ActionError.INVALID_STOP_ID: ProtoWriter.WriteInt32((int)90, b); break;
                case global::protocol.ActionError.UNDEFINED_LINE: ProtoWriter.WriteInt32((int)91, b); break;
                case global::protocol.ActionError.LABS_ALREADY_EXISTS: ProtoWriter.WriteInt32((int)92, b); break;
                case global::protocol.ActionError.NOT_ALLOWED_FOR_THIS_PLATFORM: ProtoWriter.WriteInt32((int)93, b); break;
                case global::protocol.ActionError.USER_IS_NOT_EMPLOYEE: ProtoWriter.WriteInt32((int)94, b); break;
                // An ActionError value with no mapped number throws instead of writing an
                // undecodable code.
                default: ProtoWriter.ThrowEnumException(b, val); break;
            }
        }
        // serialize suggested_nicknames:
        if(a.suggested_nicknames != null)
        {
            var tmp = a.suggested_nicknames;
            foreach(var val in tmp)
            {
                // Each nickname is its own field-2 entry with its own header, not a packed block.
                // Order is kept.
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                ProtoWriter.WriteString(val, b);
            }
        }
        // Re-emits unknown fields captured on read, after the known ones.
        ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Reads into a when it is given, or into a new instance otherwise. Unknown field numbers are
    /// kept as extension data.
    /// </summary>
    private static global::protocol.pRegisterFailedEvent Read(global::protocol.pRegisterFailedEvent a, global::ProtoBuf.ProtoReader b)
    {
        int _;
        // error_code is only assigned when field 1 is present; otherwise the object keeps its
        // current value.
        global::protocol.ActionError error_code = (global::protocol.ActionError)default(global::protocol.ActionError);
        while((_ = b.ReadFieldHeader()) > 0)
        {
            switch(_)
            {
                case 1:
                    if(a == null) ProtoReader.NoteObject(a=new global::protocol.pRegisterFailedEvent(), b);
                    var tmp_error_code = b.ReadInt32();
                    // These numbers are the inverse of the mapping in Write, with the same gaps at
                    // 6, 41, 50 and 65.
                    switch(tmp_error_code)
                    {
                        case 1: error_code = global::protocol.ActionError.UNDEFINED_ERROR; break;
                        case 2: error_code = global::protocol.ActionError.EMPTY_NICK; break;
                        case 3: error_code = global::protocol.ActionError.EMPTY_EMAIL; break;
                        case 4: error_code = global::protocol.ActionError.EMPTY_PASSWORD; break;
                        case 5: error_code = global::protocol.ActionError.INVALID_CHARACTERS_EMAIL; break;
                        case 7: error_code = global::protocol.ActionError.INVALID_CHARACTERS_NICK; break;
                        case 8: error_code = global::protocol.ActionError.INVALID_CHARACTERS_PASSWORD; break;
                        case 9: error_code = global::protocol.ActionError.NICK_IN_USE; break;
                        case 10: error_code = global::protocol.ActionError.REACHED_MAX_LIMIT_OF_GUEST_ACCOUNTS_OF_DEVICE; break;
                        case 11: error_code = global::protocol.ActionError.PASSWORD_LENGTH_UNDER_MINIMUM; break;
                        case 12: error_code = global::protocol.ActionError.PASSWORD_LENGTH_OVER_MAXIMUM; break;
                        case 13: error_code = global::protocol.ActionError.NICK_LENGTH_UNDER_MINIMUM; break;
                        case 14: error_code = global::protocol.ActionError.NICK_LENGTH_OVER_MAXIMUM; break;
                        case 15: error_code = global::protocol.ActionError.INVALID_GENDER; break;
                        case 16: error_code = global::protocol.ActionError.INVALID_BIRTHDATE_FORMAT; break;
                        case 17: error_code = global::protocol.ActionError.BIRTHDATE_IS_IN_THE_FUTURE; break;
                        case 18: error_code = global::protocol.ActionError.YOU_ARE_NOT_ALLOWED_TO_USE_OUR_SERVICE_BECAUSE_YOUR_AGE_IS_UNDER_MINIMUM; break;
                        case 19: error_code = global::protocol.ActionError.YOU_ARE_NOT_ALLOWED_TO_USE_OUR_SERVICE_BECAUSE_YOUR_AGE_IS_OVER_MAXIMUM; break;
                        case 20: error_code = global::protocol.ActionError.NICK_CONTAINS_BANNED_WORDS; break;
                        case 21: error_code = global::protocol.ActionError.WRONG_COUNTRY; break;
                        case 22: error_code = global::protocol.ActionError.STORE_REVIEW_ACCOUNT_ALREADY_EXISTS; break;
                        case 23: error_code = global::protocol.ActionError.GUEST_ACCOUNTS_ARE_NOT_ALLOWED_ON_THIS_COUNTRY; break;
                        case 24: error_code = global::protocol.ActionError.GUEST_ACCOUNTS_ARE_NOT_ALLOWED_ON_THIS_VERSION; break;
                        case 25: error_code = global::protocol.ActionError.CANNOT_LINK_GUEST_ACCOUNTS_IN_LIVE_COUNTRIES; break;
                        case 26: error_code = global::protocol.ActionError.CANNOT_LINK_STORE_REVIEW_ACCOUNTS_IN_LIVE_COUNTRIES; break;
                        case 27: error_code = global::protocol.ActionError.CANNOT_LINK_MINOR_ACCOUNTS_IN_LIVE_COUNTRIES; break;
                        case 28: error_code = global::protocol.ActionError.CANNOT_LINK_EMPTY_BIRTHDATE_IN_LIVE_COUNTRIES; break;
                        case 29: error_code = global::protocol.ActionError.NICK_IS_NOT_BIRTHDATE; break;
                        case 30: error_code = global::protocol.ActionError.FACEBOOK_USER_ALREADY_EXISTS; break;
                        case 31: error_code = global::protocol.ActionError.CANNOT_LINK_GOOGLE_ACCOUNTS_IN_LIVE_COUNTRIES; break;
                        case 32: error_code = global::protocol.ActionError.GOOGLE_USER_ALREADY_EXISTS; break;
                        case 33: error_code = global::protocol.ActionError.TWITTER_USER_ALREADY_EXISTS; break;
                        case 34: error_code = global::protocol.ActionError.BIRTHDATE_IS_UNDER_MINIMUM; break;
                        case 35: error_code = global::protocol.ActionError.CANNOT_LINK_ACCOUNT_BELLOW_MINIMUM_AGE; break;
                        case 36: error_code = global::protocol.ActionError.CANNOT_CONTINUE_REGISTRATION; break;
                        case 37: error_code = global::protocol.ActionError.FACEBOOK_GRAPH_ERROR; break;
                        case 38: error_code = global::protocol.ActionError.GEOIP_LOOKUP_FAILED; break;
                        case 39: error_code = global::protocol.ActionError.CANNOT_SET_USERNAME_DURING_REGISTER; break;
                        case 40: error_code = global::protocol.ActionError.SIGNIN_ERROR; break;
                        case 42: error_code = global::protocol.ActionError.INVALID_ID_IN_URL; break;
                        case 43: error_code = global::protocol.ActionError.LABS_HAS_NO_CAMPS; break;
                        case 44: error_code = global::protocol.ActionError.USER_DOES_NOT_EXISTS; break;
                        case 45: error_code = global::protocol.ActionError.FRIENDSHIP_IS_ALREADY_ACCEPTED; break;
                        case 46: error_code = global::protocol.ActionError.FRIENDSHIP_IS_ALREADY_REQUESTED; break;
                        case 47: error_code = global::protocol.ActionError.CANNOT_REQUEST_INVITE_TO_SELF; break;
                        case 48: error_code = global::protocol.ActionError.EVENT_DOES_NOT_EXISTS; break;
                        case 49: error_code = global::protocol.ActionError.INVITE_DOES_NOT_EXISTS; break;
                        case 51: error_code = global::protocol.ActionError.CANNOT_ACCEPT_OR_REJECT_YOUR_OWN_FRIENDSHIP; break;
                        case 52: error_code = global::protocol.ActionError.YOU_DONT_HAVE_ACCESS_TO_THIS_PLACE; break;
                        case 53: error_code = global::protocol.ActionError.YOU_MUST_BE_OWNER_OF_THE_PLACE_TO_EDIT_IT; break;
                        case 54: error_code = global::protocol.ActionError.PLACE_NAME_IS_OUT_OF_LENGTH_BOUNDARY; break;
                        case 55: error_code = global::protocol.ActionError.PLACE_NAME_OR_DESCRIPTION_CONTAINS_BANNED_WORDS; break;
                        case 56: error_code = global::protocol.ActionError.PLACE_NAME_NOT_FOUND; break;
                        case 57: error_code = global::protocol.ActionError.PLACE_NAME_IS_INVALID; break;
                        case 58: error_code = global::protocol.ActionError.PLACE_NAME_OR_PASSWORD_IS_INVALID; break;
                        case 59: error_code = global::protocol.ActionError.CANNOT_TELEPORT_TO_PLACE; break;
                        case 60: error_code = global::protocol.ActionError.CANNOT_CREATE_PLACE_MEETING; break;
                        case 61: error_code = global::protocol.ActionError.CANNOT_JOIN_PLACE_MEETING; break;
                        case 62: error_code = global::protocol.ActionError.CANNOT_ACCEPT_PLACE_MEETING_INVITE; break;
                        case 63: error_code = global::protocol.ActionError.EVENT_ALREADY_CANCELLED; break;
                        case 64: error_code = global::protocol.ActionError.EVENT_DESCRIPTION_CONTAINS_BANNED_WORDS; break;
                        case 66: error_code = global::protocol.ActionError.INVALID_DATE; break;
                        case 67: error_code = global::protocol.ActionError.EVENT_NAME_IS_OUT_OF_LENGTH_BOUNDARY; break;
                        case 68: error_code = global::protocol.ActionError.NAVIGATION_START_ADDRESS_IS_BLOCKED; break;
                        case 69: error_code = global::protocol.ActionError.NAVIGATION_END_ADDRESS_IS_BLOCKED; break;
                        case 70: error_code = global::protocol.ActionError.NOT_ALL_FAVOURITES_POIS_WERE_FOUND; break;
                        case 71: error_code = global::protocol.ActionError.NOT_ALLOWED_BY_VIP_MODE; break;
                        case 72: error_code = global::protocol.ActionError.INVALID_PLACE_TAGS; break;
                        case 73: error_code = global::protocol.ActionError.USER_DOES_NOT_HAVE_COINS_TO_BUY_THIS_ITEM; break;
                        case 74: error_code = global::protocol.ActionError.EXCEEDED_NUMBER_OF_LISTENERS_FOR_THIS_NAME; break;
                        case 75: error_code = global::protocol.ActionError.INVALID_GRID_TEMPLATE; break;
                        case 76: error_code = global::protocol.ActionError.USER_IS_NOT_A_BETA_TESTER; break;
                        case 77: error_code = global::protocol.ActionError.INVALID_DEVICE; break;
                        case 78: error_code = global::protocol.ActionError.BUILD_NUMBER_REJECTED_BY_OPTIMIZER; break;
                        case 79: error_code = global::protocol.ActionError.TOO_MANY_BUILD_ATTEMPTS_FOR_PROJECT; break;
                        case 80: error_code = global::protocol.ActionError.NOT_ENOUGH_SPACE; break;
                        case 81: error_code = global::protocol.ActionError.CANNOT_EDIT_PLACE_IN_STUDIO_MODE; break;
                        case 82: error_code = global::protocol.ActionError.CANNOT_TELEPORT_TO_PLACE_IN_STUDIO_MODE; break;
                        case 83: error_code = global::protocol.ActionError.CANNOT_JOIN_PLACE_MEETING_IN_STUDIO_MODE; break;
                        case 84: error_code = global::protocol.ActionError.PLACE_NOT_IN_STUDIO_MODE; break;
                        case 85: error_code = global::protocol.ActionError.PLACE_NAME_IS_UNDER_MINIMUM; break;
                        case 86: error_code = global::protocol.ActionError.NOT_ALLOWED_DAILY_GUEST_LIMIT; break;
                        case 87: error_code = global::protocol.ActionError.USERNAME_CONTAINS_INVALID_CHARACTERS; break;
                        case 88: error_code = global::protocol.ActionError.LINE_PURCHASE_OPTION_NOT_FOUND; break;
                        case 89: error_code = global::protocol.ActionError.NOT_ALLOWED_COUNTRY_FOR_LINE; break;
                        case 90: error_code = global::protocol.ActionError.INVALID_STOP_ID; break;
                        case 91: error_code = global::protocol.ActionError.UNDEFINED_LINE; break;
                        case 92: error_code = global::protocol.ActionError.LABS_ALREADY_EXISTS; break;
                        case 93: error_code = global::protocol.ActionError.NOT_ALLOWED_FOR_THIS_PLATFORM; break;
                        case 94: error_code = global::protocol.ActionError.USER_IS_NOT_EMPLOYEE; break;
                        // An unknown code throws, so a server sending a newer error code makes the
                        // whole reply fail to read.
                        default: b.ThrowEnumException(typeof(global::protocol.ActionError), tmp_error_code); break;
                    }
                    a.error_code = error_code;
                    break;
                case 2:
                    if(a == null) ProtoReader.NoteObject(a=new global::protocol.pRegisterFailedEvent(), b);
                    // Strings are appended to the list already on the object when there is one, so
                    // reading into an existing instance accumulates nicknames.
                    var suggested_nicknames = a.suggested_nicknames;
                    if(suggested_nicknames == null) suggested_nicknames = new List<string>();
                    {
                        // This loop keeps the current field number and reads consecutive field-2
                        // entries in one pass. It stops at the first header with a different
                        // number.
                        int _ref = _;
                        do
                        {
                            // Each entry is read as one string; empty strings are added like any
                            // other.
                            suggested_nicknames.Add(b.ReadString());
                        } while (b.TryReadFieldHeader(_ref));
                    }
                    break;
                default:
                    // Unrecognised fields are stored on the object so that Write can re-emit them.
                    if(a == null) ProtoReader.NoteObject(a=new global::protocol.pRegisterFailedEvent(), b);
                    b.AppendExtensionData(a);
                    break;
            }
        }
        // An empty message still yields a fresh instance; this method never returns null.
        if(a == null) ProtoReader.NoteObject(a=new global::protocol.pRegisterFailedEvent(), b);
        return a;
    }
}
