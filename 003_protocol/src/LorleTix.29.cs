#pragma warning disable CS1591, CS0612, CS3021
using global::System;
using global::System.Collections.Generic;

public sealed partial class LorleTix : global::ProtoBuf.Meta.TypeModel
{
    private static void Write(global::protocol.pRestoreUserSessionFailedEvent a, global::ProtoBuf.ProtoWriter b)
    {
        // Only the exact type is accepted because this writer knows only the fields of
        // pRestoreUserSessionFailedEvent, and a derived type's extra state would be silently lost.
        if(((object)a).GetType() != typeof(global::protocol.pRestoreUserSessionFailedEvent)) ThrowUnexpectedSubtype(typeof(global::protocol.pRestoreUserSessionFailedEvent), ((object)a).GetType());
        global::protocol.ActionError c193 = a.error_code;
        // The error code is always written, even when it holds the enum's default, so a reader
        // always sees field 1. For example, error code 94 becomes the two bytes 0x08 0x5E: the tag
        // (field 1, varint) and then the value.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        // The wire numbers are listed one by one instead of casting the enum. The wire format
        // stays fixed even if the enum's underlying values are reordered. Wire numbers 6, 41, 50
        // and 65 have no member here, so they are never written.
        switch (c193)
        {
            case global::protocol.ActionError.ActionSucceeded:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)1, b);
                break;
            case global::protocol.ActionError.ActionFailed:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)2, b);
                break;
            case global::protocol.ActionError.PublisherSitePurchaseLimitReached:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)3, b);
                break;
            case global::protocol.ActionError.VirtualCurrencyDepositLimitReached:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)4, b);
                break;
            case global::protocol.ActionError.AccountModified:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)5, b);
                break;
            case global::protocol.ActionError.InsufficientBalance:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)7, b);
                break;
            case global::protocol.ActionError.OperationNotAllowed:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)8, b);
                break;
            case global::protocol.ActionError.LocationBanned:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)9, b);
                break;
            case global::protocol.ActionError.InternalServerError:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)10, b);
                break;
            case global::protocol.ActionError.UnknownError:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)11, b);
                break;
            case global::protocol.ActionError.UserDoesNotExist:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)12, b);
                break;
            case global::protocol.ActionError.AccessTokenInvalid:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)13, b);
                break;
            case global::protocol.ActionError.InvalidParameters:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)14, b);
                break;
            case global::protocol.ActionError.UserBanned:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)15, b);
                break;
            case global::protocol.ActionError.UserDeleted:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)16, b);
                break;
            case global::protocol.ActionError.UserPrivilegesInsufficient:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)17, b);
                break;
            case global::protocol.ActionError.RateLimitReached:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)18, b);
                break;
            case global::protocol.ActionError.ApplicationVersionRestricted:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)19, b);
                break;
            case global::protocol.ActionError.RateLimitResetToken:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)20, b);
                break;
            case global::protocol.ActionError.AuthorizationTokenInvalid:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)21, b);
                break;
            case global::protocol.ActionError.TransactionVerificationTokenInvalid:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)22, b);
                break;
            case global::protocol.ActionError.MapAlreadyPublished:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)23, b);
                break;
            case global::protocol.ActionError.UploadInvaild:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)24, b);
                break;
            case global::protocol.ActionError.MapIsPublished:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)25, b);
                break;
            case global::protocol.ActionError.MapStageInvalid:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)26, b);
                break;
            case global::protocol.ActionError.MapSubmissionBanned:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)27, b);
                break;
            case global::protocol.ActionError.MapSubmissionAssetMissing:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)28, b);
                break;
            case global::protocol.ActionError.MapSubmissionValidationFailed:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)29, b);
                break;
            case global::protocol.ActionError.MapProtectedByAsset:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)30, b);
                break;
            case global::protocol.ActionError.UserIsModeratedOrHellbanned:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)31, b);
                break;
            case global::protocol.ActionError.ModerationReasonInvalid:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)32, b);
                break;
            case global::protocol.ActionError.UserIsModerated:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)33, b);
                break;
            case global::protocol.ActionError.UserCannotReceiveKarma:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)34, b);
                break;
            case global::protocol.ActionError.UploadInProgress:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)35, b);
                break;
            case global::protocol.ActionError.ModerationPurchaseTypeInvalid:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)36, b);
                break;
            case global::protocol.ActionError.ModerationPurchaseExists:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)37, b);
                break;
            case global::protocol.ActionError.ModerationHasNoLiftDate:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)38, b);
                break;
            case global::protocol.ActionError.ModerationInvalidAmount:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)39, b);
                break;
            case global::protocol.ActionError.UrlNotLive:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)40, b);
                break;
            case global::protocol.ActionError.AlreadyDone:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)42, b);
                break;
            case global::protocol.ActionError.UnresolvedFilters:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)43, b);
                break;
            case global::protocol.ActionError.SmtpMailError:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)44, b);
                break;
            case global::protocol.ActionError.AccessSmtpError:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)45, b);
                break;
            case global::protocol.ActionError.UnassignedNetworkError:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)46, b);
                break;
            case global::protocol.ActionError.NodesNotConnected:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)47, b);
                break;
            case global::protocol.ActionError.InvalidLobYelModifier:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)48, b);
                break;
            case global::protocol.ActionError.TargetServerMapListFull:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)49, b);
                break;
            case global::protocol.ActionError.MultiServiceError:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)51, b);
                break;
            case global::protocol.ActionError.FacebookLinkedAccountRequired:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)52, b);
                break;
            case global::protocol.ActionError.SetLocationErrAccessTokenInvalid:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)53, b);
                break;
            case global::protocol.ActionError.SetLocationErrEvacuate:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)54, b);
                break;
            case global::protocol.ActionError.SetLocationErrServerForbiddedHomeInstance:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)55, b);
                break;
            case global::protocol.ActionError.SetLocationErrServerForbiddenInstance:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)56, b);
                break;
            case global::protocol.ActionError.SetLocationErrServerEvacuating:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)57, b);
                break;
            case global::protocol.ActionError.SetLocationErrUnexpectedServer:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)58, b);
                break;
            case global::protocol.ActionError.SetLocationErrVerifyPrivileges:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)59, b);
                break;
            case global::protocol.ActionError.SetLocationErrSiteBanned:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)60, b);
                break;
            case global::protocol.ActionError.SetLocationErrSiteMax:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)61, b);
                break;
            case global::protocol.ActionError.SetLocationErrSiteMaxUser:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)62, b);
                break;
            case global::protocol.ActionError.SetLocationErrServerFull:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)63, b);
                break;
            case global::protocol.ActionError.SetLocationUpdateFailed:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)64, b);
                break;
            case global::protocol.ActionError.DeleteLocationUserServerMismatch:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)66, b);
                break;
            case global::protocol.ActionError.RestoreFailedBadSecret:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)67, b);
                break;
            case global::protocol.ActionError.RestoreFailedMissingSecret:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)68, b);
                break;
            case global::protocol.ActionError.SyncMalformed:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)69, b);
                break;
            case global::protocol.ActionError.SyncInvalidRequest:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)70, b);
                break;
            case global::protocol.ActionError.SyncSourceServerError:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)71, b);
                break;
            case global::protocol.ActionError.SyncTargetServerError:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)72, b);
                break;
            case global::protocol.ActionError.SyncBadRequest:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)73, b);
                break;
            case global::protocol.ActionError.SyncConnFail:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)74, b);
                break;
            case global::protocol.ActionError.SyncFwdFail:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)75, b);
                break;
            case global::protocol.ActionError.SyncNoPlayers:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)76, b);
                break;
            case global::protocol.ActionError.EvacuationSetFail:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)77, b);
                break;
            case global::protocol.ActionError.EvacuationTokenMismatch:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)78, b);
                break;
            case global::protocol.ActionError.EvacuationAlreadyRequested:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)79, b);
                break;
            case global::protocol.ActionError.EvacuationClearFail:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)80, b);
                break;
            case global::protocol.ActionError.ParamShutdownSecondsMissing:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)81, b);
                break;
            case global::protocol.ActionError.ParamRestartDelayMissing:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)82, b);
                break;
            case global::protocol.ActionError.SetUserRestrictionsNullRestrictionType:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)83, b);
                break;
            case global::protocol.ActionError.SetUserRestrictionsInvalidLiftDate:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)84, b);
                break;
            case global::protocol.ActionError.CkFailed:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)85, b);
                break;
            case global::protocol.ActionError.KEvtFailed:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)86, b);
                break;
            case global::protocol.ActionError.SetRoleNull:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)87, b);
                break;
            case global::protocol.ActionError.SetRoleInvalid:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)88, b);
                break;
            case global::protocol.ActionError.SetPasswordLoginError:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)89, b);
                break;
            case global::protocol.ActionError.SetPasswordAlreadySet:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)90, b);
                break;
            case global::protocol.ActionError.GetAccountDetailsTokenRequired:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)91, b);
                break;
            case global::protocol.ActionError.GetAccountDetailsAlreadyShared:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)92, b);
                break;
            case global::protocol.ActionError.GetAccountDetailsSecurityError:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)93, b);
                break;
            case global::protocol.ActionError.GetAccountDetailsMalformedRequest:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)94, b);
                break;
            // Any enum value without a case, such as a value cast from an unmapped integer, throws
            // here instead of emitting a number the reader would reject.
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(b, c193);
                break;
        }
        // Unknown fields kept from an earlier read are written after the known field, so a round
        // trip through this type does not drop data it does not understand.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// The target is passed in when merging into an existing object, or null to create one. The
    /// object is created lazily on the first field, so an empty message still yields an instance,
    /// with error_code left at its default.
    /// </summary>
    private static global::protocol.pRestoreUserSessionFailedEvent Read(global::protocol.pRestoreUserSessionFailedEvent a, global::ProtoBuf.ProtoReader b)
    {
        // This holds the mapped value until the switch ends, so error_code is assigned only after
        // the wire number has been checked.
        global::protocol.ActionError pending = default(global::protocol.ActionError);
        int num;
        // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // NoteObject registers the new instance with the reader right away, so
                        // reference tracking sees it before any of its fields are read.
                        if(a == null) { a = new global::protocol.pRestoreUserSessionFailedEvent(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                        // If field 1 occurs more than once, each occurrence overwrites error_code,
                        // so the last one wins.
                        int c193 = b.ReadInt32();
                        // This mirrors the writer's table exactly. Any number it does not list,
                        // including 0, 6, 41, 50, 65 and anything above 94, is rejected instead of
                        // being stored as a raw cast.
                        switch ((int)c193)
                        {
                            case 1:
                                pending = global::protocol.ActionError.ActionSucceeded;
                                break;
                            case 2:
                                pending = global::protocol.ActionError.ActionFailed;
                                break;
                            case 3:
                                pending = global::protocol.ActionError.PublisherSitePurchaseLimitReached;
                                break;
                            case 4:
                                pending = global::protocol.ActionError.VirtualCurrencyDepositLimitReached;
                                break;
                            case 5:
                                pending = global::protocol.ActionError.AccountModified;
                                break;
                            case 7:
                                pending = global::protocol.ActionError.InsufficientBalance;
                                break;
                            case 8:
                                pending = global::protocol.ActionError.OperationNotAllowed;
                                break;
                            case 9:
                                pending = global::protocol.ActionError.LocationBanned;
                                break;
                            case 10:
                                pending = global::protocol.ActionError.InternalServerError;
                                break;
                            case 11:
                                pending = global::protocol.ActionError.UnknownError;
                                break;
                            case 12:
                                pending = global::protocol.ActionError.UserDoesNotExist;
                                break;
                            case 13:
                                pending = global::protocol.ActionError.AccessTokenInvalid;
                                break;
                            case 14:
                                pending = global::protocol.ActionError.InvalidParameters;
                                break;
                            case 15:
                                pending = global::protocol.ActionError.UserBanned;
                                break;
                            case 16:
                                pending = global::protocol.ActionError.UserDeleted;
                                break;
                            case 17:
                                pending = global::protocol.ActionError.UserPrivilegesInsufficient;
                                break;
                            case 18:
                                pending = global::protocol.ActionError.RateLimitReached;
                                break;
                            case 19:
                                pending = global::protocol.ActionError.ApplicationVersionRestricted;
                                break;
                            case 20:
                                pending = global::protocol.ActionError.RateLimitResetToken;
                                break;
                            case 21:
                                pending = global::protocol.ActionError.AuthorizationTokenInvalid;
                                break;
                            case 22:
                                pending = global::protocol.ActionError.TransactionVerificationTokenInvalid;
                                break;
                            case 23:
                                pending = global::protocol.ActionError.MapAlreadyPublished;
                                break;
                            case 24:
                                pending = global::protocol.ActionError.UploadInvaild;
                                break;
                            case 25:
                                pending = global::protocol.ActionError.MapIsPublished;
                                break;
                            case 26:
                                pending = global::protocol.ActionError.MapStageInvalid;
                                break;
                            case 27:
                                pending = global::protocol.ActionError.MapSubmissionBanned;
                                break;
                            case 28:
                                pending = global::protocol.ActionError.MapSubmissionAssetMissing;
                                break;
                            case 29:
                                pending = global::protocol.ActionError.MapSubmissionValidationFailed;
                                break;
                            case 30:
                                pending = global::protocol.ActionError.MapProtectedByAsset;
                                break;
                            case 31:
                                pending = global::protocol.ActionError.UserIsModeratedOrHellbanned;
                                break;
                            case 32:
                                pending = global::protocol.ActionError.ModerationReasonInvalid;
                                break;
                            case 33:
                                pending = global::protocol.ActionError.UserIsModerated;
                                break;
                            case 34:
                                pending = global::protocol.ActionError.UserCannotReceiveKarma;
                                break;
                            case 35:
                                pending = global::protocol.ActionError.UploadInProgress;
                                break;
                            case 36:
                                pending = global::protocol.ActionError.ModerationPurchaseTypeInvalid;
                                break;
                            case 37:
                                pending = global::protocol.ActionError.ModerationPurchaseExists;
                                break;
                            case 38:
                                pending = global::protocol.ActionError.ModerationHasNoLiftDate;
                                break;
                            case 39:
                                pending = global::protocol.ActionError.ModerationInvalidAmount;
                                break;
                            case 40:
                                pending = global::protocol.ActionError.UrlNotLive;
                                break;
                            case 42:
                                pending = global::protocol.ActionError.AlreadyDone;
                                break;
                            case 43:
                                pending = global::protocol.ActionError.UnresolvedFilters;
                                break;
                            case 44:
                                pending = global::protocol.ActionError.SmtpMailError;
                                break;
                            case 45:
                                pending = global::protocol.ActionError.AccessSmtpError;
                                break;
                            case 46:
                                pending = global::protocol.ActionError.UnassignedNetworkError;
                                break;
                            case 47:
                                pending = global::protocol.ActionError.NodesNotConnected;
                                break;
                            case 48:
                                pending = global::protocol.ActionError.InvalidLobYelModifier;
                                break;
                            case 49:
                                pending = global::protocol.ActionError.TargetServerMapListFull;
                                break;
                            case 51:
                                pending = global::protocol.ActionError.MultiServiceError;
                                break;
                            case 52:
                                pending = global::protocol.ActionError.FacebookLinkedAccountRequired;
                                break;
                            case 53:
                                pending = global::protocol.ActionError.SetLocationErrAccessTokenInvalid;
                                break;
                            case 54:
                                pending = global::protocol.ActionError.SetLocationErrEvacuate;
                                break;
                            case 55:
                                pending = global::protocol.ActionError.SetLocationErrServerForbiddedHomeInstance;
                                break;
                            case 56:
                                pending = global::protocol.ActionError.SetLocationErrServerForbiddenInstance;
                                break;
                            case 57:
                                pending = global::protocol.ActionError.SetLocationErrServerEvacuating;
                                break;
                            case 58:
                                pending = global::protocol.ActionError.SetLocationErrUnexpectedServer;
                                break;
                            case 59:
                                pending = global::protocol.ActionError.SetLocationErrVerifyPrivileges;
                                break;
                            case 60:
                                pending = global::protocol.ActionError.SetLocationErrSiteBanned;
                                break;
                            case 61:
                                pending = global::protocol.ActionError.SetLocationErrSiteMax;
                                break;
                            case 62:
                                pending = global::protocol.ActionError.SetLocationErrSiteMaxUser;
                                break;
                            case 63:
                                pending = global::protocol.ActionError.SetLocationErrServerFull;
                                break;
                            case 64:
                                pending = global::protocol.ActionError.SetLocationUpdateFailed;
                                break;
                            case 66:
                                pending = global::protocol.ActionError.DeleteLocationUserServerMismatch;
                                break;
                            case 67:
                                pending = global::protocol.ActionError.RestoreFailedBadSecret;
                                break;
                            case 68:
                                pending = global::protocol.ActionError.RestoreFailedMissingSecret;
                                break;
                            case 69:
                                pending = global::protocol.ActionError.SyncMalformed;
                                break;
                            case 70:
                                pending = global::protocol.ActionError.SyncInvalidRequest;
                                break;
                            case 71:
                                pending = global::protocol.ActionError.SyncSourceServerError;
                                break;
                            case 72:
                                pending = global::protocol.ActionError.SyncTargetServerError;
                                break;
                            case 73:
                                pending = global::protocol.ActionError.SyncBadRequest;
                                break;
                            case 74:
                                pending = global::protocol.ActionError.SyncConnFail;
                                break;
                            case 75:
                                pending = global::protocol.ActionError.SyncFwdFail;
                                break;
                            case 76:
                                pending = global::protocol.ActionError.SyncNoPlayers;
                                break;
                            case 77:
                                pending = global::protocol.ActionError.EvacuationSetFail;
                                break;
                            case 78:
                                pending = global::protocol.ActionError.EvacuationTokenMismatch;
                                break;
                            case 79:
                                pending = global::protocol.ActionError.EvacuationAlreadyRequested;
                                break;
                            case 80:
                                pending = global::protocol.ActionError.EvacuationClearFail;
                                break;
                            case 81:
                                pending = global::protocol.ActionError.ParamShutdownSecondsMissing;
                                break;
                            case 82:
                                pending = global::protocol.ActionError.ParamRestartDelayMissing;
                                break;
                            case 83:
                                pending = global::protocol.ActionError.SetUserRestrictionsNullRestrictionType;
                                break;
                            case 84:
                                pending = global::protocol.ActionError.SetUserRestrictionsInvalidLiftDate;
                                break;
                            case 85:
                                pending = global::protocol.ActionError.CkFailed;
                                break;
                            case 86:
                                pending = global::protocol.ActionError.KEvtFailed;
                                break;
                            case 87:
                                pending = global::protocol.ActionError.SetRoleNull;
                                break;
                            case 88:
                                pending = global::protocol.ActionError.SetRoleInvalid;
                                break;
                            case 89:
                                pending = global::protocol.ActionError.SetPasswordLoginError;
                                break;
                            case 90:
                                pending = global::protocol.ActionError.SetPasswordAlreadySet;
                                break;
                            case 91:
                                pending = global::protocol.ActionError.GetAccountDetailsTokenRequired;
                                break;
                            case 92:
                                pending = global::protocol.ActionError.GetAccountDetailsAlreadyShared;
                                break;
                            case 93:
                                pending = global::protocol.ActionError.GetAccountDetailsSecurityError;
                                break;
                            case 94:
                                pending = global::protocol.ActionError.GetAccountDetailsMalformedRequest;
                                break;
                            // An unmapped wire number throws, so the message fails to read instead
                            // of carrying an undefined enum value.
                            default:
                                b.ThrowEnumException(typeof(global::protocol.ActionError), (int)c193);
                                break;
                        }
                        a.error_code = pending;
                        break;
                    }
                // Unknown field numbers are stored as extension data instead of being skipped, and
                // the writer replays them.
                default:
                    if(a == null) { a = new global::protocol.pRestoreUserSessionFailedEvent(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        // This covers a message with no fields at all: the caller still gets a non-null,
        // registered instance.
        if(a == null) { a = new global::protocol.pRestoreUserSessionFailedEvent(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
        return a;
    }
    private static void Write(global::protocol.pRestoreUserSessionSucceededEvent a, global::ProtoBuf.ProtoWriter b)
    {
        // Only the exact type is written, for the same reason as the failed event: a subtype's
        // extra fields would not be serialized.
        if(((object)a).GetType() != typeof(global::protocol.pRestoreUserSessionSucceededEvent)) ThrowUnexpectedSubtype(typeof(global::protocol.pRestoreUserSessionSucceededEvent), ((object)a).GetType());
        global::protocol.pUserAccountInfo c194 = a.user_account_info;
        // The account info is written as a length-prefixed sub-message. StartSubItem and
        // EndSubItem must wrap the nested Write so the length is filled in. When the value is null
        // the field is omitted entirely, not written as empty.
        if(c194 != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b); var tok = global::ProtoBuf.ProtoWriter.StartSubItem(c194, b); Write(c194, b); global::ProtoBuf.ProtoWriter.EndSubItem(tok, b); }
        // The Specified flag, not the value, decides presence. A false is still written when the
        // flag is set, and a true is dropped when the flag is clear.
        if(a.is_on_mapSpecified)
        {
            bool val1 = a.is_on_map;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteBoolean(val1, b);
        }
        // session_secret follows the same presence rule as is_on_map, so a set value of 0 is still
        // sent.
        if (a.session_secretSpecified)
        {
            long val2 = a.session_secret;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
            // An Int64 is a plain varint, not zigzag. Small positive values are short, but any
            // negative value takes the full 10 bytes; for example, 1 encodes in one byte and -1 in
            // ten.
            global::ProtoBuf.ProtoWriter.WriteInt64(val2, b);
        }
        // Extension data goes last, after all known fields, matching the order in which the reader
        // collects it.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Each case creates the instance lazily, so fields may arrive in any order and an empty
    /// payload still returns a fresh object.
    /// </summary>
    private static global::protocol.pRestoreUserSessionSucceededEvent Read(global::protocol.pRestoreUserSessionSucceededEvent a, global::ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (a == null) { a = new global::protocol.pRestoreUserSessionSucceededEvent(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                        // The existing account info is passed into the nested Read, so a repeated
                        // field 1 merges into the same object instead of replacing it.
                        global::protocol.pUserAccountInfo ckey = a.user_account_info;
                        // The sub-item token bounds the nested read to this field's length.
                        // EndSubItem checks that the nested reader consumed exactly that many
                        // bytes.
                        var tok = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        global::protocol.pUserAccountInfo cval = Read(ckey, b);
                        global::ProtoBuf.ProtoReader.EndSubItem(tok, b);
                        global::protocol.pUserAccountInfo c194 = cval;
                        // This only overwrites when the nested read produced an object, so an
                        // existing value is kept if nothing new was built.
                        if (c194 != null) a.user_account_info = c194;
                        break;
                    }
                case 2:
                    {
                        if (a == null) { a = new global::protocol.pRestoreUserSessionSucceededEvent(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                        bool val244 = b.ReadBoolean();
                        a.is_on_map = val244;
                        // The flag is set on read so that a received false is written back on the
                        // next Write. Without it, a round trip would drop the field.
                        a.is_on_mapSpecified = true;
                        break;
                    }
                case 3:
                    {
                        if (a == null) { a = new global::protocol.pRestoreUserSessionSucceededEvent(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                        long val245 = b.ReadInt64();
                        a.session_secret = val245;
                        // As with is_on_map, the flag preserves presence so that a received 0
                        // survives re-serialization.
                        a.session_secretSpecified = true;
                        break;
                    }
                // Unrecognized fields are kept as extension data for the writer to replay.
                default:
                    if (a == null) { a = new global::protocol.pRestoreUserSessionSucceededEvent(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                    b.AppendExtensionData(a);
                    break;
            }
        }
        // An empty message still returns a registered, non-null instance with both Specified flags
        // clear.
        if (a == null) { a = new global::protocol.pRestoreUserSessionSucceededEvent(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
        return a;
    }
    private static void Write(global::protocol.pRewardTaskAction a, global::ProtoBuf.ProtoWriter b)
    {
        // Only the exact type is written, since this writer knows only task_type and the extension
        // data.
        if(((object)a).GetType() != typeof(global::protocol.pRewardTaskAction)) ThrowUnexpectedSubtype(typeof(global::protocol.pRewardTaskAction), ((object)a).GetType());
        global::protocol.pPayableTaskType c195 = a.task_type;
        // task_type is always written, even when it holds the enum's default.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        // TASK_INVALID goes on the wire as 1, not 0, so every written task type is in 1 through 11
        // and wire value 0 is never produced.
        switch (c195)
        {
            case global::protocol.pPayableTaskType.TASK_INVALID:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)1, b);
                break;
            case global::protocol.pPayableTaskType.TASK_WORLD_TAG:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)2, b);
                break;
            case global::protocol.pPayableTaskType.TASK_WORLD_HOST:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)3, b);
                break;
            case global::protocol.pPayableTaskType.TASK_AVATAR_ALPHA:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)4, b);
                break;
            case global::protocol.pPayableTaskType.TASK_AVATAR_BETA:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)5, b);
                break;
            case global::protocol.pPayableTaskType.TASK_AVATAR_CHANGER:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)6, b);
                break;
            case global::protocol.pPayableTaskType.TASK_PHOTO_FROM_MAP:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)7, b);
                break;
            case global::protocol.pPayableTaskType.TASK_PLAY_MAP:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)8, b);
                break;
            case global::protocol.pPayableTaskType.TASK_PUBLISH_MAP:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)9, b);
                break;
            case global::protocol.pPayableTaskType.TASK_REMIX_MAP:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)10, b);
                break;
            case global::protocol.pPayableTaskType.TASK_SUBSCRIBE:
                global::ProtoBuf.ProtoWriter.WriteInt32((Int32)11, b);
                break;
            // An enum value outside the eleven mapped members throws here instead of sending an
            // unmapped number.
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(b, c195);
                break;
        }
        // Unknown fields kept from an earlier read are appended after task_type.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
}
#pragma warning restore CS1591, CS0612, CS3021
