/*
 * Converts three protocol messages and one enum between their in-memory objects and the protocol
 * buffers wire format, using protobuf-net's ProtoReader and ProtoWriter. Each message Read loops
 * over field headers until the reader reports 0, dispatching on field number. Each Read creates
 * the target object only when the first field arrives or at the end, and registers it with
 * ProtoReader.NoteObject. Each message Write emits fields in ascending field-number order and
 * finishes with any preserved extension data, and the Read methods store unrecognised fields as
 * extension data. Enum values are translated case by case between named members and fixed wire
 * integers, and any other integer or member goes to ThrowEnumException.
 */
using System;
using protocol;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class LorleTix : TypeModel
{    private static pOpenBlockEntityFailedEvent Read(pOpenBlockEntityFailedEvent value, ProtoReader source)
    {
      // Decodes a failure event whose only known field is 1, an ActionError code; a caller may
      // pass an existing instance to merge into, or null to have one created.
      int field;
      // ReadFieldHeader returns 0 at the end of the message or the current sub-item, which ends
      // the loop; each case uses continue to return here for the next header.
      while ((field = source.ReadFieldHeader()) > 0)
        switch (field)
        {
          // Field numbers other than 1 are not dropped: they are stored on the object as extension
          // data, so a later Write of the same type can emit them again.
          default:
            if (value == null)
            {
              pOpenBlockEntityFailedEvent local = new pOpenBlockEntityFailedEvent();
              // NoteObject registers the new instance with the reader before any field is stored
              // into it, matching what every other creation site in this file does.
              ProtoReader.NoteObject((object) local, source);
              value = local;
            }
            source.AppendExtensionData((IExtensible) value);
            continue;
          // Field 1 is a varint holding the error code as a plain integer, which the switch below
          // maps to an ActionError member.
          case 1:
            if (value == null)
            {
              pOpenBlockEntityFailedEvent local = new pOpenBlockEntityFailedEvent();
              ProtoReader.NoteObject((object) local, source);
              value = local;
            }
            // The integer is read first and kept in num so that an unknown value can be reported
            // with its exact number to ThrowEnumException.
            int num = source.ReadInt32();
            ActionError local1 = default(ActionError);
            switch (num)
            {
              // Wire numbers with no case go here, including gaps in the sequence such as 6, 41,
              // 50 and 65, as well as 0, negatives and anything above 94.
              default:
                source.ThrowEnumException(typeof (ActionError), num);
                break;
              // The mapping is fixed per case, for example wire 39 becomes INSUFFICIENT_FUNDS and
              // wire 64 becomes ENTITY_NOT_FOUND, so a new ActionError member needs its own case
              // here to be readable.
              case 1:
                local1 = ActionError.USER_NOT_LOGGED_IN;
                break;
              case 2:
                local1 = ActionError.ACTION_UNSUPPORTED;
                break;
              case 3:
                local1 = ActionError.INVALID_NICKNAME;
                break;
              case 4:
                local1 = ActionError.INVALID_DEVICE_ID;
                break;
              case 5:
                local1 = ActionError.DOUBLE_LOGIN;
                break;
              case 7:
                local1 = ActionError.BAD_CREDENTIALS;
                break;
              case 8:
                local1 = ActionError.MAP_NOT_JOINED;
                break;
              case 9:
                local1 = ActionError.DOUBLE_JOIN_MAP;
                break;
              case 10:
                local1 = ActionError.PLAYER_LIMIT_EXCEEDED;
                break;
              case 11:
                local1 = ActionError.PLAYER_MOVE_FAILED;
                break;
              case 12:
                local1 = ActionError.NONSUBSCRIBED_CHUNK;
                break;
              case 13:
                local1 = ActionError.PUT_BLOCK_FAILED;
                break;
              case 14:
                local1 = ActionError.INTERNAL_SERVER;
                break;
              case 15:
                local1 = ActionError.INVALID_CHAT_MESSAGE;
                break;
              case 16:
                local1 = ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED;
                break;
              case 17:
                local1 = ActionError.INVALID_HAND_ITEM_CHANGE;
                break;
              case 18:
                local1 = ActionError.CANT_LOGOUT_ON_MAP;
                break;
              case 19:
                local1 = ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK;
                break;
              case 20:
                local1 = ActionError.MOVE_STEP_EXCEEDED;
                break;
              case 21:
                local1 = ActionError.INVALID_MOVE_TIME;
                break;
              case 22:
                local1 = ActionError.INVALID_PLAYER_POSITION;
                break;
              case 23:
                local1 = ActionError.MOVE_SPEED_EXCEEDED;
                break;
              case 24:
                local1 = ActionError.PURCHASE_LIMIT_REACHED;
                break;
              case 25:
                local1 = ActionError.BANNED_USER;
                break;
              case 26:
                local1 = ActionError.PERMANENTLY_BANNED_USER;
                break;
              case 27:
                local1 = ActionError.BAD_WORD;
                break;
              case 28:
                local1 = ActionError.SPAWN_ZONE_RESTRICTION;
                break;
              case 29:
                local1 = ActionError.INVALID_BLOCK_INDEX;
                break;
              case 30:
                local1 = ActionError.INVALID_BLOCK_TYPE;
                break;
              case 31:
                local1 = ActionError.INVALID_BLOCK_DATA;
                break;
              case 32:
                local1 = ActionError.PUT_BLOCK_DISTANCE_EXCEEDED;
                break;
              case 33:
                local1 = ActionError.BASEMENT_NOT_SPECIFIED;
                break;
              case 34:
                local1 = ActionError.ILLEGAL_BLOCK_POSITION;
                break;
              case 35:
                local1 = ActionError.INVALID_BASEMENT;
                break;
              case 36:
                local1 = ActionError.INVALID_PLACEMENT;
                break;
              case 37:
                local1 = ActionError.IMMUTABLE_BLOCK;
                break;
              case 38:
                local1 = ActionError.IMMUTABLE_BLOCK_POSITION;
                break;
              case 39:
                local1 = ActionError.INSUFFICIENT_FUNDS;
                break;
              case 40:
                local1 = ActionError.PRIVATE_CHUNK_RESTRICTION;
                break;
              case 42:
                local1 = ActionError.DUPLICATE_TRANSACTION;
                break;
              case 43:
                local1 = ActionError.USER_NOT_FOUND;
                break;
              case 44:
                local1 = ActionError.DB_TRANSACTION_FAILED;
                break;
              case 45:
                local1 = ActionError.ILLEGAL_COINS_VALUE;
                break;
              case 46:
                local1 = ActionError.INVALID_TRANSACTION_ID;
                break;
              case 47:
                local1 = ActionError.FORBIDDEN_RENT_ZONE;
                break;
              case 48:
                local1 = ActionError.INVALID_REMOTE_SERVICE_RESPONSE;
                break;
              case 49:
                local1 = ActionError.INVALID_PURCHASE_RECEIPT;
                break;
              case 51:
                local1 = ActionError.INVALID_REQUEST;
                break;
              case 52:
                local1 = ActionError.CONNECTION_ERROR;
                break;
              case 53:
                local1 = ActionError.UNKNOWN_USER;
                break;
              case 54:
                local1 = ActionError.UNUSABLE_BLOCK_USED;
                break;
              case 55:
                local1 = ActionError.NEIGHBOUR_CHUNK_NOT_LOADED;
                break;
              case 56:
                local1 = ActionError.PROTOCOL_SETUP_REQUIRED;
                break;
              case 57:
                local1 = ActionError.DOUBLE_PROTOCOL_SETUP;
                break;
              case 58:
                local1 = ActionError.UPDATE_REQUIRED;
                break;
              case 59:
                local1 = ActionError.FACEBOOK_REMOTE;
                break;
              case 60:
                local1 = ActionError.NEIGHBOUR_NOT_ON_MAP;
                break;
              case 61:
                local1 = ActionError.INVALID_TELEPORT_POSITION;
                break;
              case 62:
                local1 = ActionError.REMOTE_SERVICE_UNAVAILABLE;
                break;
              case 63:
                local1 = ActionError.TOO_MANY_REQUESTS;
                break;
              case 64:
                local1 = ActionError.ENTITY_NOT_FOUND;
                break;
              case 66:
                local1 = ActionError.CRAFTING_FAILED;
                break;
              case 67:
                local1 = ActionError.NOT_ENOUGH_INVENTORY_ITEMS;
                break;
              case 68:
                local1 = ActionError.NOT_ENOUGH_INVENTORY_SPACE;
                break;
              case 69:
                local1 = ActionError.INVENTORY_CONSTRAINT_VIOLATION;
                break;
              case 70:
                local1 = ActionError.HIT_DISTANCE_EXCEEDED;
                break;
              case 71:
                local1 = ActionError.INVALID_VITAL_STATUS;
                break;
              case 72:
                local1 = ActionError.CANT_LEAVE_MAP_IN_BATTLE;
                break;
              case 73:
                local1 = ActionError.PORTAL_IS_UNAVAILABLE;
                break;
              case 74:
                local1 = ActionError.FIGHTING_IS_NOT_ALLOWED;
                break;
              case 75:
                local1 = ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND;
                break;
              case 76:
                local1 = ActionError.DUPLICATE_NICKNAME;
                break;
              case 77:
                local1 = ActionError.ITEM_STACK_VALIDATION_FAILED;
                break;
              case 78:
                local1 = ActionError.NOT_READY_FOR_CHUNK_ACTIONS;
                break;
              case 79:
                local1 = ActionError.OUTDATED_USER_INFO;
                break;
              case 80:
                local1 = ActionError.ACCOUNT_LIMIT_REACHED;
                break;
              case 81:
                local1 = ActionError.UNKNOWN_STANDARD_SKIN_ID;
                break;
              case 82:
                local1 = ActionError.SKIN_NOT_PURCHASED;
                break;
              case 83:
                local1 = ActionError.CHUNK_TITLE_TOO_LONG;
                break;
              case 84:
                local1 = ActionError.IS_NOT_CHUNK_RENTER;
                break;
              case 85:
                local1 = ActionError.APPLY_ITEM_TO_BLOCK_FAILED;
                break;
              case 86:
                local1 = ActionError.DUPLICATE_TASK_REWARDING;
                break;
              case 87:
                local1 = ActionError.UNKNOWN_ERROR1;
                break;
              case 88:
                local1 = ActionError.UNKNOWN_ERROR2;
                break;
              case 89:
                local1 = ActionError.UNKNOWN_ERROR3;
                break;
              case 90:
                local1 = ActionError.UNKNOWN_ERROR4;
                break;
              case 91:
                local1 = ActionError.UNKNOWN_ERROR5;
                break;
              case 92:
                local1 = ActionError.UNKNOWN_ERROR6;
                break;
              case 93:
                local1 = ActionError.UNKNOWN_ERROR7;
                break;
              case 94:
                local1 = ActionError.UNKNOWN_ERROR8;
                break;
            }
            // If field 1 appears more than once in the stream, each occurrence overwrites
            // error_code, so the last one read wins.
            value.error_code = local1;
            continue;
        }
      // A message with no fields at all, or one holding only the end marker, still yields a fresh
      // instance, so this method returns a non-null object.
      if (value == null)
      {
        pOpenBlockEntityFailedEvent local = new pOpenBlockEntityFailedEvent();
        ProtoReader.NoteObject((object) local, source);
        value = local;
      }
      return value;
    }

    /// <summary>
    /// Encodes a payable task as four fields: 1 type, 2 reward_coins, 3 url and 4 image_url, then
    /// appends any extension data kept from a previous read.
    /// </summary>
    private static void Write(pPayableTask value, ProtoWriter source)
    {
      // Only the exact pPayableTask type is accepted; an instance of a derived class is rejected
      // through ThrowUnexpectedSubtype instead of being written as the base type.
      if (((object) value).GetType() != typeof (pPayableTask))
        TypeModel.ThrowUnexpectedSubtype(typeof (pPayableTask), ((object) value).GetType());
      pPayableTaskType type = value.type;
      // The header for field 1 is written before the enum is checked, so the switch only has to
      // supply the varint value.
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
      switch (type)
      {
        // Enum members map to wire integers 1 through 11 in declaration order, for example
        // SPONSORED_VIDEO is 1 and UNKNOWN_PAYABLE_TASK3 is 11, matching the Read mapping below.
        case pPayableTaskType.SPONSORED_VIDEO:
          ProtoWriter.WriteInt32(1, source);
          break;
        case pPayableTaskType.TWITTER_POST:
          ProtoWriter.WriteInt32(2, source);
          break;
        case pPayableTaskType.TWITTER_FOLLOW:
          ProtoWriter.WriteInt32(3, source);
          break;
        case pPayableTaskType.FACEBOOK_POST:
          ProtoWriter.WriteInt32(4, source);
          break;
        case pPayableTaskType.FACEBOOK_LIKE:
          ProtoWriter.WriteInt32(5, source);
          break;
        case pPayableTaskType.YOUTUBE:
          ProtoWriter.WriteInt32(6, source);
          break;
        case pPayableTaskType.COMMUNITY:
          ProtoWriter.WriteInt32(7, source);
          break;
        case pPayableTaskType.GOOGLE_PLUS:
          ProtoWriter.WriteInt32(8, source);
          break;
        case pPayableTaskType.UNKNOWN_PAYABLE_TASK1:
          ProtoWriter.WriteInt32(9, source);
          break;
        case pPayableTaskType.UNKNOWN_PAYABLE_TASK2:
          ProtoWriter.WriteInt32(10, source);
          break;
        case pPayableTaskType.UNKNOWN_PAYABLE_TASK3:
          ProtoWriter.WriteInt32(11, source);
          break;
        // A type value outside the eleven named members, such as one produced by casting an
        // arbitrary integer to the enum, is passed to ThrowEnumException.
        default:
          ProtoWriter.ThrowEnumException(source, type);
          break;
      }
      // reward_coins is written unconditionally, even when 0; for 500 the bytes are tag 0x10
      // (field 2, varint) followed by 0xF4 0x03.
      long rewardCoins = value.reward_coins;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, source);
      ProtoWriter.WriteInt64(rewardCoins, source);
      // The url field is emitted only when urlSpecified is true and the string is non-null; if
      // either check fails, field 3 is omitted.
      if (value.urlSpecified)
      {
        string url = value.url;
        if (url != null)
        {
          // Field 3 uses the length-delimited wire type, so its tag byte is 0x1A, followed by the
          // UTF-8 length and bytes.
          ProtoWriter.WriteFieldHeader(3, WireType.String, source);
          ProtoWriter.WriteString(url, source);
        }
      }
      // image_url follows the same rule as url: both image_urlSpecified and a non-null value are
      // needed, and then it goes out as field 4 with tag 0x22.
      if (value.image_urlSpecified)
      {
        string imageUrl = value.image_url;
        if (imageUrl != null)
        {
          ProtoWriter.WriteFieldHeader(4, WireType.String, source);
          ProtoWriter.WriteString(imageUrl, source);
        }
      }
      // Extension data is appended after the known fields, so unknown fields captured by Read
      // appear at the end of the re-encoded message.
      ProtoWriter.AppendExtensionData((IExtensible) value, source);
    }

    /// <summary>
    /// Decodes a payable task into the given instance or a new one; each of fields 1 to 4 is stored
    /// as it is read, so a repeated field keeps the last value.
    /// </summary>
    private static pPayableTask Read(
      pPayableTask value,
      ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          // Unrecognised fields are kept as extension data on the task, which the Write above
          // appends back when the object is re-encoded.
          default:
            if (value == null)
            {
              pPayableTask local = new pPayableTask();
              ProtoReader.NoteObject((object) local, source);
              value = local;
            }
            source.AppendExtensionData((IExtensible) value);
            continue;
          case 1:
            if (value == null)
            {
              pPayableTask local = new pPayableTask();
              ProtoReader.NoteObject((object) local, source);
              value = local;
            }
            // The varint is decoded with the same 1 to 11 table that Write uses, so a value
            // written by Write reads back as the same member.
            int num1 = source.ReadInt32();
            switch (num1)
            {
              // Wire integers outside 1 to 11 are passed to ThrowEnumException together with the
              // number read.
              default:
                source.ThrowEnumException(typeof (pPayableTaskType), num1);
                break;
              case 1:
                value.type = pPayableTaskType.SPONSORED_VIDEO;
                break;
              case 2:
                value.type = pPayableTaskType.TWITTER_POST;
                break;
              case 3:
                value.type = pPayableTaskType.TWITTER_FOLLOW;
                break;
              case 4:
                value.type = pPayableTaskType.FACEBOOK_POST;
                break;
              case 5:
                value.type = pPayableTaskType.FACEBOOK_LIKE;
                break;
              case 6:
                value.type = pPayableTaskType.YOUTUBE;
                break;
              case 7:
                value.type = pPayableTaskType.COMMUNITY;
                break;
              case 8:
                value.type = pPayableTaskType.GOOGLE_PLUS;
                break;
              case 9:
                value.type = pPayableTaskType.UNKNOWN_PAYABLE_TASK1;
                break;
              case 10:
                value.type = pPayableTaskType.UNKNOWN_PAYABLE_TASK2;
                break;
              case 11:
                value.type = pPayableTaskType.UNKNOWN_PAYABLE_TASK3;
                break;
            }
            continue;
          case 2:
            if (value == null)
            {
              pPayableTask local = new pPayableTask();
              ProtoReader.NoteObject((object) local, source);
              value = local;
            }
            // The reward is read as a 64-bit varint, matching the WriteInt64 used by Write, so the
            // full long range round-trips.
            long num2 = source.ReadInt64();
            value.reward_coins = num2;
            continue;
          case 3:
            if (value == null)
            {
              pPayableTask local = new pPayableTask();
              ProtoReader.NoteObject((object) local, source);
              value = local;
            }
            // The string is assigned only when non-null, but urlSpecified is set to true in either
            // case whenever field 3 is present.
            string str1 = source.ReadString();
            if (str1 != null)
              value.url = str1;
            value.urlSpecified = true;
            continue;
          case 4:
            if (value == null)
            {
              pPayableTask local = new pPayableTask();
              ProtoReader.NoteObject((object) local, source);
              value = local;
            }
            // Same handling as url: a non-null string replaces image_url, and the presence flag is
            // set to true whenever field 4 appears.
            string str2 = source.ReadString();
            if (str2 != null)
              value.image_url = str2;
            value.image_urlSpecified = true;
            continue;
        }
      }
      // If the stream held no fields, an empty task is created here so the caller never receives
      // null.
      if (value == null)
      {
        pPayableTask local = new pPayableTask();
        ProtoReader.NoteObject((object) local, source);
        value = local;
      }
      return value;
    }

    /// <summary>
    /// Writes a bare payable task type as field 1 with the same member-to-integer table as the
    /// message Write, for example YOUTUBE as 6.
    /// </summary>
    private static void Write(pPayableTaskType value, ProtoWriter source) 
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
      switch (value)
      {
        case pPayableTaskType.SPONSORED_VIDEO:
          ProtoWriter.WriteInt32(1, source);
          break;
        case pPayableTaskType.TWITTER_POST:
          ProtoWriter.WriteInt32(2, source);
          break;
        case pPayableTaskType.TWITTER_FOLLOW:
          ProtoWriter.WriteInt32(3, source);
          break;
        case pPayableTaskType.FACEBOOK_POST:
          ProtoWriter.WriteInt32(4, source);
          break;
        case pPayableTaskType.FACEBOOK_LIKE:
          ProtoWriter.WriteInt32(5, source);
          break;
        case pPayableTaskType.YOUTUBE:
          ProtoWriter.WriteInt32(6, source);
          break;
        case pPayableTaskType.COMMUNITY:
          ProtoWriter.WriteInt32(7, source);
          break;
        case pPayableTaskType.GOOGLE_PLUS:
          ProtoWriter.WriteInt32(8, source);
          break;
        case pPayableTaskType.UNKNOWN_PAYABLE_TASK1:
          ProtoWriter.WriteInt32(9, source);
          break;
        case pPayableTaskType.UNKNOWN_PAYABLE_TASK2:
          ProtoWriter.WriteInt32(10, source);
          break;
        case pPayableTaskType.UNKNOWN_PAYABLE_TASK3:
          ProtoWriter.WriteInt32(11, source);
          break;
        default:
          ProtoWriter.ThrowEnumException(source, (object) value);
          break;
      }
    }

    /// <summary>
    /// Reads the varint at the reader's current position and maps it to a payable task type; the
    /// result comes only from that integer, using the same 1 to 11 table.
    /// </summary>
    private static pPayableTaskType Read(
      pPayableTaskType value,
      ProtoReader source)
    {
      // local starts at the enum's default and is replaced by the matching case below; the default
      // branch passes an unlisted integer to ThrowEnumException.
      pPayableTaskType local = default(pPayableTaskType);
      int num = source.ReadInt32();
      switch (num)
      {
        default:
          source.ThrowEnumException(typeof (pPayableTaskType), num);
          break;
        case 1:
          local = pPayableTaskType.SPONSORED_VIDEO;
          break;
        case 2:
          local = pPayableTaskType.TWITTER_POST;
          break;
        case 3:
          local = pPayableTaskType.TWITTER_FOLLOW;
          break;
        case 4:
          local = pPayableTaskType.FACEBOOK_POST;
          break;
        case 5:
          local = pPayableTaskType.FACEBOOK_LIKE;
          break;
        case 6:
          local = pPayableTaskType.YOUTUBE;
          break;
        case 7:
          local = pPayableTaskType.COMMUNITY;
          break;
        case 8:
          local = pPayableTaskType.GOOGLE_PLUS;
          break;
        case 9:
          local = pPayableTaskType.UNKNOWN_PAYABLE_TASK1;
          break;
        case 10:
          local = pPayableTaskType.UNKNOWN_PAYABLE_TASK2;
          break;
        case 11:
          local = pPayableTaskType.UNKNOWN_PAYABLE_TASK3;
          break;
      }
      return local;
    }

      /// <summary>
      /// Encodes a pick-item action as field 1 entity_id and, when present, field 2 chunk_position
      /// as a nested message, then appends any extension data.
      /// </summary>
      private static void Write(pPickItemAction value, ProtoWriter source)
      {
        // As with the other Write methods, only the exact pPickItemAction type is accepted and a
        // derived type goes to ThrowUnexpectedSubtype.
        if (((object) value).GetType() != typeof (pPickItemAction))
          TypeModel.ThrowUnexpectedSubtype(typeof (pPickItemAction), ((object) value).GetType());
        // entity_id is always written as field 1 with tag 0x08, even when 0; a negative id takes
        // the full ten bytes as a two's-complement varint.
        long entityId = value.entity_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
        ProtoWriter.WriteInt64(entityId, source);
        pChunkPosition chunkPosition = value.chunk_position;
        // A null chunk_position is skipped entirely, so no field 2 is emitted and the reader
        // leaves the target's existing position in place.
        if (chunkPosition != null)
        {
          ProtoWriter.WriteFieldHeader(2, WireType.String, source);
          // StartSubItem and EndSubItem bracket the nested Write so the writer can frame the chunk
          // position as a length-delimited field 2; the token from StartSubItem must be passed to
          // the matching EndSubItem.
          SubItemToken token = ProtoWriter.StartSubItem((object) chunkPosition, source);
          Write(chunkPosition, source);
          ProtoWriter.EndSubItem(token, source);
        }
        ProtoWriter.AppendExtensionData((IExtensible) value, source);
      }

      /// <summary>
      /// Decodes a pick-item action into the given instance or a new one, reading entity_id as a
      /// 64-bit varint and chunk_position as a nested message.
      /// </summary>
      private static pPickItemAction Read(
        pPickItemAction value,
        ProtoReader source)
      {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
          switch (field)
          {
            // Fields other than 1 and 2 are stored as extension data on the action.
            default:
              if (value == null)
              {
                pPickItemAction local = new pPickItemAction();
                ProtoReader.NoteObject((object) local, source);
                value = local;
              }
              source.AppendExtensionData((IExtensible) value);
              continue;
            case 1:
              if (value == null)
              {
                pPickItemAction local = new pPickItemAction();
                ProtoReader.NoteObject((object) local, source);
                value = local;
              }
              // A repeated field 1 overwrites entity_id, so the last value in the stream is kept.
              long num = source.ReadInt64();
              value.entity_id = num;
              continue;
            case 2:
              if (value == null)
              {
                pPickItemAction local = new pPickItemAction();
                ProtoReader.NoteObject((object) local, source);
                value = local;
              }
              // The current chunk_position, possibly null, is handed to the nested Read so it can
              // be used as the target for the nested message rather than always starting from
              // nothing.
              pChunkPosition chunkPosition = value.chunk_position;
              // StartSubItem limits the reader to the bytes of field 2, so the nested Read's
              // header loop stops at the end of the sub-message; EndSubItem must follow to resume
              // the outer message.
              SubItemToken token = ProtoReader.StartSubItem(source);
              pChunkPosition local1 = Read(chunkPosition, source);
              ProtoReader.EndSubItem(token, source);
              pChunkPosition local2 = local1;
              // The position is replaced only by a non-null result; both branches then continue
              // with the next header.
              if (local2 != null)
              {
                value.chunk_position = local2;
                continue;
              }
              continue;
          }
        }
        // An empty stream still produces a new action object, so the method returns a non-null
        // object.
        if (value == null)
        {
          pPickItemAction local = new pPickItemAction();
          ProtoReader.NoteObject((object) local, source);
          value = local;
        }
        return value;
      }
}
