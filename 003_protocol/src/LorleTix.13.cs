using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class LorleTix : TypeModel
{
    
    /// <summary>
    /// Decodes a pLoginAction. Fields 2 and 3 carry the two credential kinds, and both are read
    /// whenever present; nothing here enforces that only one is set or that either one matches the
    /// type in field 1.
    /// </summary>
    private static protocol.pLoginAction Read(protocol.pLoginAction obj, ProtoReader reader)
    {
        // The local keeps its default until field 1 arrives. If field 1 is absent, obj.type is
        // never assigned and keeps whatever the object already held.
        protocol.pCredentialsType type = default(protocol.pCredentialsType);
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    // The object is created lazily and registered with NoteObject on the first
                    // field of any kind, so the reader's object tracking sees it before any nested
                    // reads. Unknown field numbers are stored as extension data, not discarded, so
                    // Write can re-emit them.
                    if (obj == null) {protocol.pLoginAction created = new protocol.pLoginAction(); ProtoReader.NoteObject(created, reader); obj = created;}
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if (obj == null) {protocol.pLoginAction created = new protocol.pLoginAction(); ProtoReader.NoteObject(created, reader); obj = created;}
                    int value = reader.ReadInt32();
                    switch (value)
                    {
                        case 1:
                            type = protocol.pCredentialsType._EXISTING_ACCOUNT;
                            break;
                        case 2:
                            type = protocol.pCredentialsType._GUEST;
                            break;
                        default:
                            // Any number other than 1 or 2 throws instead of being kept as a raw
                            // value, so a sender with a newer credentials enum makes the whole
                            // message fail to decode.
                            reader.ThrowEnumException(typeof (protocol.pCredentialsType), value);
                            break;
                    }
                    obj.type = type;
                    continue;
                case 2:
                {
                    if (obj == null) {protocol.pLoginAction created = new protocol.pLoginAction(); ProtoReader.NoteObject(created, reader); obj = created;}
                    protocol.pGuestLoginCredentials credentials;
                    // The current obj.guest_login_credentials is handed to the nested Read, so
                    // repeated occurrences of field 2 merge into one object instead of replacing
                    // it. Start and End must bracket the call, or the reader loses track of the
                    // length-delimited sub-message.
                    SubItemToken token = ProtoReader.StartSubItem(reader); protocol.pGuestLoginCredentials readCredentials; readCredentials = Read(obj.guest_login_credentials, reader); ProtoReader.EndSubItem(token, reader); credentials = readCredentials;
                    // The assignment happens only for a non-null result, so an existing value is
                    // never cleared by this step.
                    if (credentials != null)
                    {
                        obj.guest_login_credentials = credentials;
                        continue;
                    }
                    continue;
                }
                case 3:
                {
                    if (obj == null) {protocol.pLoginAction created = new protocol.pLoginAction(); ProtoReader.NoteObject(created, reader); obj = created;}
                    protocol.pFacebookLoginCredentials credentials;
                    // Same merge rule as field 2: an existing obj.facebook_login_credentials is
                    // filled in place, and a null result leaves the field as it was.
                    SubItemToken token = ProtoReader.StartSubItem(reader); protocol.pFacebookLoginCredentials readCredentials; readCredentials = Read(obj.facebook_login_credentials, reader); ProtoReader.EndSubItem(token, reader); credentials = readCredentials;
                    if (credentials != null)
                    {
                        obj.facebook_login_credentials = credentials;
                        continue;
                    }
                    continue;
                }
            }
        }
        // This runs when the stream has no fields at all. It guarantees the caller receives an
        // instance rather than null.
        if (obj == null) {protocol.pLoginAction created = new protocol.pLoginAction(); ProtoReader.NoteObject(created, reader); obj = created;}
        return obj;
    }
    
    /// <summary>
    /// Encodes a pLoginFailedEvent as field 1, the error code as a varint, plus an optional field 2
    /// for the remaining ban time.
    /// </summary>
    private static void Write(protocol.pLoginFailedEvent obj, ProtoWriter writer)
    {
        // Only the exact type is accepted. A derived instance throws here, because its extra
        // members would have no wire representation in this writer.
        if ((object)obj.GetType() != (object) typeof (protocol.pLoginFailedEvent))
            TypeModel.ThrowUnexpectedSubtype(typeof (protocol.pLoginFailedEvent), obj.GetType());
        // The error code is always written, even for the enum's default member, so it has to map
        // to one of the cases below or the write throws.
        protocol.ActionError error_code = obj.error_code;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Each enum member maps to a fixed wire number that the peer relies on, so renumbering a
        // case changes what the other side decodes. The gaps at 6, 41, 50 and 65 are deliberate:
        // those numbers are not assigned. Read must list the same pairs.
        switch (error_code)
        {
            case protocol.ActionError._LOGIN_ACTION_FAILED_SOCIAL_NETWORK_RETRIEVAL_FAILED:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_EMAIL:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_PASSWORD:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_EMAIL_NOT_FOUND:
                ProtoWriter.WriteInt32(4, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_ACCOUNT_NOT_ACTIVATED:
                ProtoWriter.WriteInt32(5, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_EMAIL_ALREADY_SET:
                ProtoWriter.WriteInt32(7, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_ON_SERVER:
                ProtoWriter.WriteInt32(8, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_NATIVE_LOCATION_UPDATE_FAILED:
                ProtoWriter.WriteInt32(9, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_ISP_NAME_RETRIEVAL_FAILED:
                ProtoWriter.WriteInt32(10, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_ALTUS_DEVICE_ID_RETRIEVAL_FAILED:
                ProtoWriter.WriteInt32(11, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_MODEL_NAME_RETRIEVAL_FAILED:
                ProtoWriter.WriteInt32(12, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_BANNED:
                ProtoWriter.WriteInt32(13, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_FIRST_NAME:
                ProtoWriter.WriteInt32(14, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_LAST_NAME:
                ProtoWriter.WriteInt32(15, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_COMMENTARY:
                ProtoWriter.WriteInt32(16, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_BIRTH_DATE:
                ProtoWriter.WriteInt32(17, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_EMAIL_NOT_SPECIFIED:
                ProtoWriter.WriteInt32(18, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_EMAIL_ALREADY_EXISTS:
                ProtoWriter.WriteInt32(19, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_PASSWORD_NOT_SPECIFIED:
                ProtoWriter.WriteInt32(20, writer);
                break;
            case protocol.ActionError._ACTION_FAILED_PASSWORD_RESET_TOKEN_EXPIRED_OR_INVALID:
                ProtoWriter.WriteInt32(21, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_UPTIME_DAYS:
                ProtoWriter.WriteInt32(22, writer);
                break;
            case protocol.ActionError._CREDENTIALS_INVALID:
                ProtoWriter.WriteInt32(23, writer);
                break;
            case protocol.ActionError._INVALID_AUTHORIZATION_RESPONSE:
                ProtoWriter.WriteInt32(24, writer);
                break;
            case protocol.ActionError._FACEBOOK_CREDENTIALS_INVALID:
                ProtoWriter.WriteInt32(25, writer);
                break;
            case protocol.ActionError._FACEBOOK_AUTHORIZATION_RESPONSE_INVALID:
                ProtoWriter.WriteInt32(26, writer);
                break;
            case protocol.ActionError._REMOTE_API_GATEWAY_ERROR_PROCESSING_REQUEST:
                ProtoWriter.WriteInt32(27, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_AGREED_TO_TERMS_OF_SERVICE:
                ProtoWriter.WriteInt32(28, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_COMMENTARY_NOT_SPECIFIED:
                ProtoWriter.WriteInt32(29, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_AGREED_TO_TERMS_OF_SERVICE_NOT_SPECIFIED:
                ProtoWriter.WriteInt32(30, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_IDENTIFIER_NOT_FOUND:
                ProtoWriter.WriteInt32(31, writer);
                break;
            case protocol.ActionError._MISSING_TRACKING_ID:
                ProtoWriter.WriteInt32(32, writer);
                break;
            case protocol.ActionError._APPLICATION_DEVICE_INFORMATION_NOT_SET:
                ProtoWriter.WriteInt32(33, writer);
                break;
            case protocol.ActionError._WORLD_IN_MANY_WORLDS_MODE_NOT_SUPPORTED:
                ProtoWriter.WriteInt32(34, writer);
                break;
            case protocol.ActionError._CLIENT_ROOT_ENTITY_DOES_NOT_MATCH_REGION_PACK_DESCRIPTOR:
                ProtoWriter.WriteInt32(35, writer);
                break;
            case protocol.ActionError._INTERNAL_ENTITY_ID_GENERATION_FAILED:
                ProtoWriter.WriteInt32(36, writer);
                break;
            case protocol.ActionError._SAVE_TO_BACKUP_SOURCE_FAILED:
                ProtoWriter.WriteInt32(37, writer);
                break;
            case protocol.ActionError._USER_ACCOUNT_NOT_INITIALIZED:
                ProtoWriter.WriteInt32(38, writer);
                break;
            case protocol.ActionError._INVALID_GUEST_ID:
                ProtoWriter.WriteInt32(39, writer);
                break;
            case protocol.ActionError._AUTO_UPDATE_NOT_COMPLETELY_SUPPORTED:
                ProtoWriter.WriteInt32(40, writer);
                break;
            case protocol.ActionError._INTERNAL_APPLICATION_ERROR:
                ProtoWriter.WriteInt32(42, writer);
                break;
            case protocol.ActionError._APPLICATION_INTERFACE_ERROR:
                ProtoWriter.WriteInt32(43, writer);
                break;
            case protocol.ActionError._INVALID_WORLD_ID:
                ProtoWriter.WriteInt32(44, writer);
                break;
            case protocol.ActionError._INVALID_WORLD_RATING:
                ProtoWriter.WriteInt32(45, writer);
                break;
            case protocol.ActionError._INVALID_INSTANCE:
                ProtoWriter.WriteInt32(46, writer);
                break;
            case protocol.ActionError._SSL_CERTIFICATE_VERIFICATION_FAILED:
                ProtoWriter.WriteInt32(47, writer);
                break;
            case protocol.ActionError._DATA_SOURCE_NOT_AVAILABLE:
                ProtoWriter.WriteInt32(48, writer);
                break;
            case protocol.ActionError._CAMERA_USER_PERMISSION_REQUIRED:
                ProtoWriter.WriteInt32(49, writer);
                break;
            case protocol.ActionError._INVALID_AGE:
                ProtoWriter.WriteInt32(51, writer);
                break;
            case protocol.ActionError._EMPTY_GUID:
                ProtoWriter.WriteInt32(52, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_MARKETING_SURVEY:
                ProtoWriter.WriteInt32(53, writer);
                break;
            case protocol.ActionError._CONNECTION_FAILED_TIMEOUT:
                ProtoWriter.WriteInt32(54, writer);
                break;
            case protocol.ActionError._CONNECTION_FAILED_DNS:
                ProtoWriter.WriteInt32(55, writer);
                break;
            case protocol.ActionError._CONNECTION_FAILED:
                ProtoWriter.WriteInt32(56, writer);
                break;
            case protocol.ActionError._CONNECTION_FAILED_OFFLINE:
                ProtoWriter.WriteInt32(57, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_DATA_OWNERSHIP_SHARING_OPTION:
                ProtoWriter.WriteInt32(58, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_ANALYTICS_SHARING_OPTION:
                ProtoWriter.WriteInt32(59, writer);
                break;
            case protocol.ActionError._APPLICATION_GEOGRAPHIC_ORIGINATION_DATA_INSUFFICIENT:
                ProtoWriter.WriteInt32(60, writer);
                break;
            case protocol.ActionError._CLIENT_UUID_DOES_NOT_MATCH_EXPECTED_UUID:
                ProtoWriter.WriteInt32(61, writer);
                break;
            case protocol.ActionError._CLIENT_UUID_NOT_SPECIFIED:
                ProtoWriter.WriteInt32(62, writer);
                break;
            case protocol.ActionError._INVALID_WORLD_ID_SENT_AS_EXPECTED_WORLD_ID:
                ProtoWriter.WriteInt32(63, writer);
                break;
            case protocol.ActionError._INVALID_BACKUP_AUTHENTICATION_TOKEN_WRITTEN:
                ProtoWriter.WriteInt32(64, writer);
                break;
            case protocol.ActionError._PASSWORD_MODIFICATION_DISABLED:
                ProtoWriter.WriteInt32(66, writer);
                break;
            case protocol.ActionError._INVALID_COUNTRY_NAME:
                ProtoWriter.WriteInt32(67, writer);
                break;
            case protocol.ActionError._INVALID_COUNTRY_CODE:
                ProtoWriter.WriteInt32(68, writer);
                break;
            case protocol.ActionError._INVALID_ENTITY_DESCRIPTOR_RECEIVED:
                ProtoWriter.WriteInt32(69, writer);
                break;
            case protocol.ActionError._SOURCE_ENTITY_DOWNLOAD_INCOMPLETE:
                ProtoWriter.WriteInt32(70, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_DEVICE_LANGUAGE_CODE_RETRIEVAL_FAILED:
                ProtoWriter.WriteInt32(71, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_LOCATION_SERVICE_STATUS_DENIED:
                ProtoWriter.WriteInt32(72, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_NATIVE_LOCATION_RETRIEVAL_FAILED:
                ProtoWriter.WriteInt32(73, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_NATIVE_LOCATION_UPDATE_FAILED_VALUE:
                ProtoWriter.WriteInt32(74, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_LOCATION_SERVICE_STATUS_VALUE:
                ProtoWriter.WriteInt32(75, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_ISP_NAME:
                ProtoWriter.WriteInt32(76, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_ALTUS_DEVICE_ID:
                ProtoWriter.WriteInt32(77, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_MODEL_NAME:
                ProtoWriter.WriteInt32(78, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_NATIVE_LOCATION_EXCEPTION:
                ProtoWriter.WriteInt32(79, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_LANGUAGE_CODE:
                ProtoWriter.WriteInt32(80, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_ZIP_CODE:
                ProtoWriter.WriteInt32(81, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_AGREED_TO_REQUIRED_MARKETING_EMAILS:
                ProtoWriter.WriteInt32(82, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_AGREED_TO_REQUIRED_MARKETING_EMAILS_NOT_SPECIFIED:
                ProtoWriter.WriteInt32(83, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_AGREED_TO_OPTIONAL_MARKETING_EMAILS:
                ProtoWriter.WriteInt32(84, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_AGREED_TO_OPTIONAL_MARKETING_EMAILS_NOT_SPECIFIED:
                ProtoWriter.WriteInt32(85, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_AGREED_TO_EMAIL_SUPPLIERS:
                ProtoWriter.WriteInt32(86, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_AGREED_TO_EMAIL_SUPPLIERS_NOT_SPECIFIED:
                ProtoWriter.WriteInt32(87, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_AGREED_TO_OPENGL_INTEREST:
                ProtoWriter.WriteInt32(88, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_AGREED_TO_OPENGL_INTEREST_NOT_SPECIFIED:
                ProtoWriter.WriteInt32(89, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_AGREED_TO_OPENGL_MARKETING_SURVEY:
                ProtoWriter.WriteInt32(90, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_AGREED_TO_OPENGL_MARKETING_SURVEY_NOT_SPECIFIED:
                ProtoWriter.WriteInt32(91, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_RETRIEVE_DEVICE_MODEL:
                ProtoWriter.WriteInt32(92, writer);
                break;
            case protocol.ActionError._LOGIN_ACTION_FAILED_RETRIEVE_DEVICE_ISP:
                ProtoWriter.WriteInt32(93, writer);
                break;
            case protocol.ActionError._INVALID_RUNTSA_RESULT_RESPONSE:
                ProtoWriter.WriteInt32(94, writer);
                break;
            default:
                // An ActionError member with no case here, including any member added later, makes
                // the write throw. New members need a case here and a matching case in Read.
                ProtoWriter.ThrowEnumException(writer, (object) error_code);
                break;
        }
        // The ban time is optional on the wire. It is written only when flagged as specified,
        // which keeps "no ban time" distinct from a ban time of 0.
        if (obj.ban_time_leftSpecified)
        {
            long ban_time_left = obj.ban_time_left;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(ban_time_left, writer);
        }
        // Unknown fields captured while reading are appended after the known ones. This is how
        // data from a newer peer passes through unchanged.
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }
    
    /// <summary>
    /// Decodes a pLoginFailedEvent, merging into obj when one is passed in, or building a new one
    /// otherwise. The result is never null: an empty message still yields an instance with
    /// constructor defaults.
    /// </summary>
    private static protocol.pLoginFailedEvent Read(protocol.pLoginFailedEvent obj, ProtoReader reader)
    {
        // As with the credentials type, obj.error_code is left untouched when field 1 is missing.
        // Only a decoded field-1 value overwrites it.
        protocol.ActionError error_code = default(protocol.ActionError);
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if (obj == null) {protocol.pLoginFailedEvent created = new protocol.pLoginFailedEvent(); ProtoReader.NoteObject(created, reader); obj = created;}
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if (obj == null) {protocol.pLoginFailedEvent created = new protocol.pLoginFailedEvent(); ProtoReader.NoteObject(created, reader); obj = created;}
                    int value = reader.ReadInt32();
                    // This table is the exact inverse of the one in Write. Wire values 6, 41, 50
                    // and 65 have no member, so they throw here just like any other number the
                    // table does not list. A value added on one side only breaks the round trip.
                    switch (value)
                    {
                        case 1:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_SOCIAL_NETWORK_RETRIEVAL_FAILED;
                            break;
                        case 2:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_EMAIL;
                            break;
                        case 3:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_PASSWORD;
                            break;
                        case 4:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_EMAIL_NOT_FOUND;
                            break;
                        case 5:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_ACCOUNT_NOT_ACTIVATED;
                            break;
                        case 7:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_EMAIL_ALREADY_SET;
                            break;
                        case 8:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_ON_SERVER;
                            break;
                        case 9:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_NATIVE_LOCATION_UPDATE_FAILED;
                            break;
                        case 10:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_ISP_NAME_RETRIEVAL_FAILED;
                            break;
                        case 11:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_ALTUS_DEVICE_ID_RETRIEVAL_FAILED;
                            break;
                        case 12:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_MODEL_NAME_RETRIEVAL_FAILED;
                            break;
                        case 13:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_BANNED;
                            break;
                        case 14:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_FIRST_NAME;
                            break;
                        case 15:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_LAST_NAME;
                            break;
                        case 16:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_COMMENTARY;
                            break;
                        case 17:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_BIRTH_DATE;
                            break;
                        case 18:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_EMAIL_NOT_SPECIFIED;
                            break;
                        case 19:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_EMAIL_ALREADY_EXISTS;
                            break;
                        case 20:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_PASSWORD_NOT_SPECIFIED;
                            break;
                        case 21:
                            error_code = protocol.ActionError._ACTION_FAILED_PASSWORD_RESET_TOKEN_EXPIRED_OR_INVALID;
                            break;
                        case 22:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_UPTIME_DAYS;
                            break;
                        case 23:
                            error_code = protocol.ActionError._CREDENTIALS_INVALID;
                            break;
                        case 24:
                            error_code = protocol.ActionError._INVALID_AUTHORIZATION_RESPONSE;
                            break;
                        case 25:
                            error_code = protocol.ActionError._FACEBOOK_CREDENTIALS_INVALID;
                            break;
                        case 26:
                            error_code = protocol.ActionError._FACEBOOK_AUTHORIZATION_RESPONSE_INVALID;
                            break;
                        case 27:
                            error_code = protocol.ActionError._REMOTE_API_GATEWAY_ERROR_PROCESSING_REQUEST;
                            break;
                        case 28:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_AGREED_TO_TERMS_OF_SERVICE;
                            break;
                        case 29:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_COMMENTARY_NOT_SPECIFIED;
                            break;
                        case 30:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_AGREED_TO_TERMS_OF_SERVICE_NOT_SPECIFIED;
                            break;
                        case 31:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_IDENTIFIER_NOT_FOUND;
                            break;
                        case 32:
                            error_code = protocol.ActionError._MISSING_TRACKING_ID;
                            break;
                        case 33:
                            error_code = protocol.ActionError._APPLICATION_DEVICE_INFORMATION_NOT_SET;
                            break;
                        case 34:
                            error_code = protocol.ActionError._WORLD_IN_MANY_WORLDS_MODE_NOT_SUPPORTED;
                            break;
                        case 35:
                            error_code = protocol.ActionError._CLIENT_ROOT_ENTITY_DOES_NOT_MATCH_REGION_PACK_DESCRIPTOR;
                            break;
                        case 36:
                            error_code = protocol.ActionError._INTERNAL_ENTITY_ID_GENERATION_FAILED;
                            break;
                        case 37:
                            error_code = protocol.ActionError._SAVE_TO_BACKUP_SOURCE_FAILED;
                            break;
                        case 38:
                            error_code = protocol.ActionError._USER_ACCOUNT_NOT_INITIALIZED;
                            break;
                        case 39:
                            error_code = protocol.ActionError._INVALID_GUEST_ID;
                            break;
                        case 40:
                            error_code = protocol.ActionError._AUTO_UPDATE_NOT_COMPLETELY_SUPPORTED;
                            break;
                        case 42:
                            error_code = protocol.ActionError._INTERNAL_APPLICATION_ERROR;
                            break;
                        case 43:
                            error_code = protocol.ActionError._APPLICATION_INTERFACE_ERROR;
                            break;
                        case 44:
                            error_code = protocol.ActionError._INVALID_WORLD_ID;
                            break;
                        case 45:
                            error_code = protocol.ActionError._INVALID_WORLD_RATING;
                            break;
                        case 46:
                            error_code = protocol.ActionError._INVALID_INSTANCE;
                            break;
                        case 47:
                            error_code = protocol.ActionError._SSL_CERTIFICATE_VERIFICATION_FAILED;
                            break;
                        case 48:
                            error_code = protocol.ActionError._DATA_SOURCE_NOT_AVAILABLE;
                            break;
                        case 49:
                            error_code = protocol.ActionError._CAMERA_USER_PERMISSION_REQUIRED;
                            break;
                        case 51:
                            error_code = protocol.ActionError._INVALID_AGE;
                            break;
                        case 52:
                            error_code = protocol.ActionError._EMPTY_GUID;
                            break;
                        case 53:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_MARKETING_SURVEY;
                            break;
                        case 54:
                            error_code = protocol.ActionError._CONNECTION_FAILED_TIMEOUT;
                            break;
                        case 55:
                            error_code = protocol.ActionError._CONNECTION_FAILED_DNS;
                            break;
                        case 56:
                            error_code = protocol.ActionError._CONNECTION_FAILED;
                            break;
                        case 57:
                            error_code = protocol.ActionError._CONNECTION_FAILED_OFFLINE;
                            break;
                        case 58:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_DATA_OWNERSHIP_SHARING_OPTION;
                            break;
                        case 59:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_ANALYTICS_SHARING_OPTION;
                            break;
                        case 60:
                            error_code = protocol.ActionError._APPLICATION_GEOGRAPHIC_ORIGINATION_DATA_INSUFFICIENT;
                            break;
                        case 61:
                            error_code = protocol.ActionError._CLIENT_UUID_DOES_NOT_MATCH_EXPECTED_UUID;
                            break;
                        case 62:
                            error_code = protocol.ActionError._CLIENT_UUID_NOT_SPECIFIED;
                            break;
                        case 63:
                            error_code = protocol.ActionError._INVALID_WORLD_ID_SENT_AS_EXPECTED_WORLD_ID;
                            break;
                        case 64:
                            error_code = protocol.ActionError._INVALID_BACKUP_AUTHENTICATION_TOKEN_WRITTEN;
                            break;
                        case 66:
                            error_code = protocol.ActionError._PASSWORD_MODIFICATION_DISABLED;
                            break;
                        case 67:
                            error_code = protocol.ActionError._INVALID_COUNTRY_NAME;
                            break;
                        case 68:
                            error_code = protocol.ActionError._INVALID_COUNTRY_CODE;
                            break;
                        case 69:
                            error_code = protocol.ActionError._INVALID_ENTITY_DESCRIPTOR_RECEIVED;
                            break;
                        case 70:
                            error_code = protocol.ActionError._SOURCE_ENTITY_DOWNLOAD_INCOMPLETE;
                            break;
                        case 71:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_DEVICE_LANGUAGE_CODE_RETRIEVAL_FAILED;
                            break;
                        case 72:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_LOCATION_SERVICE_STATUS_DENIED;
                            break;
                        case 73:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_NATIVE_LOCATION_RETRIEVAL_FAILED;
                            break;
                        case 74:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_NATIVE_LOCATION_UPDATE_FAILED_VALUE;
                            break;
                        case 75:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_LOCATION_SERVICE_STATUS_VALUE;
                            break;
                        case 76:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_ISP_NAME;
                            break;
                        case 77:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_ALTUS_DEVICE_ID;
                            break;
                        case 78:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_MODEL_NAME;
                            break;
                        case 79:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_NATIVE_LOCATION_EXCEPTION;
                            break;
                        case 80:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_LANGUAGE_CODE;
                            break;
                        case 81:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_ZIP_CODE;
                            break;
                        case 82:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_AGREED_TO_REQUIRED_MARKETING_EMAILS;
                            break;
                        case 83:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_AGREED_TO_REQUIRED_MARKETING_EMAILS_NOT_SPECIFIED;
                            break;
                        case 84:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_AGREED_TO_OPTIONAL_MARKETING_EMAILS;
                            break;
                        case 85:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_AGREED_TO_OPTIONAL_MARKETING_EMAILS_NOT_SPECIFIED;
                            break;
                        case 86:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_AGREED_TO_EMAIL_SUPPLIERS;
                            break;
                        case 87:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_AGREED_TO_EMAIL_SUPPLIERS_NOT_SPECIFIED;
                            break;
                        case 88:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_AGREED_TO_OPENGL_INTEREST;
                            break;
                        case 89:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_AGREED_TO_OPENGL_INTEREST_NOT_SPECIFIED;
                            break;
                        case 90:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_INVALID_AGREED_TO_OPENGL_MARKETING_SURVEY;
                            break;
                        case 91:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_AGREED_TO_OPENGL_MARKETING_SURVEY_NOT_SPECIFIED;
                            break;
                        case 92:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_RETRIEVE_DEVICE_MODEL;
                            break;
                        case 93:
                            error_code = protocol.ActionError._LOGIN_ACTION_FAILED_RETRIEVE_DEVICE_ISP;
                            break;
                        case 94:
                            error_code = protocol.ActionError._INVALID_RUNTSA_RESULT_RESPONSE;
                            break;
                        default:
                            // Unlisted codes throw instead of being stored as raw integers. A
                            // server that sends a newer code therefore fails decoding of the
                            // entire event, not just this field.
                            reader.ThrowEnumException(typeof (protocol.ActionError), value);
                            break;
                    }
                    obj.error_code = error_code;
                    continue;
                // If field 2 repeats, the last value wins.
                case 2:
                    if (obj == null) {protocol.pLoginFailedEvent created = new protocol.pLoginFailedEvent(); ProtoReader.NoteObject(created, reader); obj = created;}
                    obj.ban_time_left = reader.ReadInt64();
                    // Setting the flag together with the value lets a later Write emit field 2
                    // again, so a received 0 survives a round trip instead of being dropped as
                    // absent.
                    obj.ban_time_leftSpecified = true;
                    continue;
            }
        }
        // Guarantees a non-null result when no fields were present.
        if (obj == null) {protocol.pLoginFailedEvent created = new protocol.pLoginFailedEvent(); ProtoReader.NoteObject(created, reader); obj = created;}
        return obj;
    }
    
    /// <summary>
    /// Encodes a pLoginSucceededEvent: the account info as length-prefixed field 1 when present,
    /// then the session value as field 2.
    /// </summary>
    private static void Write(protocol.pLoginSucceededEvent obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object) typeof (protocol.pLoginSucceededEvent))
            TypeModel.ThrowUnexpectedSubtype(typeof (protocol.pLoginSucceededEvent), obj.GetType());
        // A null account info writes nothing at all for field 1, so on reading it stays at
        // whatever the target object already holds.
        if (obj.user_account_info != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // StartSubItem and EndSubItem must pair around the nested write so the length prefix
            // matches the bytes written. An exception between them leaves the writer in an
            // unusable state.
            SubItemToken token = ProtoWriter.StartSubItem(obj.user_account_info, writer);
            Write(obj.user_account_info, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // The session value is always written, even when it is 0, so the receiver always sees
        // field 2.
        long session_secret = obj.session_secret;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt64(session_secret, writer);
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }
    
    /// <summary>
    /// Decodes a pLoginSucceededEvent with the same lazy-create, merge-into-existing rules as the
    /// other readers. Field 2 has no presence flag, so a missing session value cannot be told apart
    /// from one that was 0 or left over from a merged object.
    /// </summary>
    private static protocol.pLoginSucceededEvent Read(protocol.pLoginSucceededEvent obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if (obj == null) {protocol.pLoginSucceededEvent created = new protocol.pLoginSucceededEvent(); ProtoReader.NoteObject(created, reader); obj = created;}
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                {
                    if (obj == null) {protocol.pLoginSucceededEvent created = new protocol.pLoginSucceededEvent(); ProtoReader.NoteObject(created, reader); obj = created;}
                    protocol.pUserAccountInfo accountInfo;
                    // The existing user_account_info is passed in so that repeated field 1 data
                    // merges into it, as protobuf merge semantics require.
                    SubItemToken token = ProtoReader.StartSubItem(reader); protocol.pUserAccountInfo readInfo; readInfo = Read(obj.user_account_info, reader); ProtoReader.EndSubItem(token, reader); accountInfo = readInfo;
                    if (accountInfo != null)
                    {
                        obj.user_account_info = accountInfo;
                        continue;
                    }
                    continue;
                }
                case 2:
                    if (obj == null) {protocol.pLoginSucceededEvent created = new protocol.pLoginSucceededEvent(); ProtoReader.NoteObject(created, reader); obj = created;}
                    // If field 2 repeats, the last value wins.
                    obj.session_secret = reader.ReadInt64();
                    continue;
            }
        }
        // Ensures an empty message still decodes to a non-null event.
        if (obj == null) {protocol.pLoginSucceededEvent created = new protocol.pLoginSucceededEvent(); ProtoReader.NoteObject(created, reader); obj = created;}
        return obj;
    }
    
    /// <summary>
    /// A logout carries no fields of its own. The encoded form is empty apart from any extension
    /// data kept from an earlier read.
    /// </summary>
    private static void Write(protocol.pLogoutAction obj, ProtoWriter writer)
    {
        // Derived logout types are rejected for the same reason as in the other writers.
        if ((object)obj.GetType() != (object) typeof (protocol.pLogoutAction))
            TypeModel.ThrowUnexpectedSubtype(typeof (protocol.pLogoutAction), obj.GetType());
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }
}
