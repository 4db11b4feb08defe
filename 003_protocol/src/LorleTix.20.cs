using System;
using protocol;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class LorleTix : TypeModel
{    private static pOpenBlockEntityFailedEvent Read(pOpenBlockEntityFailedEvent value, ProtoReader source)
    {
      // Decodes a pOpenBlockEntityFailedEvent, or merges into an existing one when value is not
      // null. The object is created only when the first field arrives, so an empty stream still
      // yields a new instance through the check after the loop.
      int field;
      // ReadFieldHeader returns zero at the end of the message or sub-message, which ends the
      // loop.
      while ((field = source.ReadFieldHeader()) > 0)
        switch (field)
        {
          default:
            if (value == null)
            {
              // NoteObject registers the new instance with the reader before any field is stored
              // on it, so reference tracking sees the same object that is returned.
              pOpenBlockEntityFailedEvent local = new pOpenBlockEntityFailedEvent();
              ProtoReader.NoteObject((object) local, source);
              value = local;
            }
            // Unrecognised field numbers are kept as extension data instead of being skipped, so
            // writing the object again can emit them unchanged.
            source.AppendExtensionData((IExtensible) value);
            continue;
          case 1:
            if (value == null)
            {
              pOpenBlockEntityFailedEvent local = new pOpenBlockEntityFailedEvent();
              ProtoReader.NoteObject((object) local, source);
              value = local;
            }
            int num = source.ReadInt32();
            // The compiler needs this default because it cannot tell that ThrowEnumException never
            // returns.
            ActionError local1 = default(ActionError);
            // Only the numbers listed below are accepted. Zero, negative values and the gaps at 6,
            // 41, 50 and 65 all reach the default branch and throw, so the message is rejected
            // rather than keeping an unknown error code.
            switch (num)
            {
              default:
                source.ThrowEnumException(typeof (ActionError), num);
                break;
              case 1:
                local1 = ActionError.INVALID_ACTION;
                break;
              case 2:
                local1 = ActionError.ENTITY_NOT_FOUND;
                break;
              case 3:
                local1 = ActionError.NOT_OWNER;
                break;
              case 4:
                local1 = ActionError.NOT_FARM_ACTION;
                break;
              case 5:
                local1 = ActionError.ACTION_RATE_LIMIT_REACHED;
                break;
              case 7:
                local1 = ActionError.NOT_ENOUGH_COINS;
                break;
              case 8:
                local1 = ActionError.NOT_ENOUGH_ITEMS;
                break;
              case 9:
                local1 = ActionError.INVALID_LAND_TIER;
                break;
              case 10:
                local1 = ActionError.LAND_SPOTS_EXHAUSTED;
                break;
              case 11:
                local1 = ActionError.INVALID_LAND_POSITION;
                break;
              case 12:
                local1 = ActionError.INVALID_LAND_SPOT;
                break;
              case 13:
                local1 = ActionError.INVALID_CHUNK;
                break;
              case 14:
                local1 = ActionError.LAND_WRONG_ZONE;
                break;
              case 15:
                local1 = ActionError.LAND_ALREADY_OWNED;
                break;
              case 16:
                local1 = ActionError.NOT_ENOUGH_LAND_PLOTS;
                break;
              case 17:
                local1 = ActionError.NOT_FOUND;
                break;
              case 18:
                local1 = ActionError.NO_PERMISSION;
                break;
              case 19:
                local1 = ActionError.INVALID_JOB_TYPE;
                break;
              case 20:
                local1 = ActionError.FARMER_ALREADY;
                break;
              case 21:
                local1 = ActionError.CITIZEN_ALREADY;
                break;
              case 22:
                local1 = ActionError.COOLDOWN;
                break;
              case 23:
                local1 = ActionError.ACTION_CONFLICT;
                break;
              case 24:
                local1 = ActionError.BOUGHT;
                break;
              case 25:
                local1 = ActionError.TIER_CAP_REACHED;
                break;
              case 26:
                local1 = ActionError.NO_ZONE_FOUND;
                break;
              case 27:
                local1 = ActionError.TOKEN_NOT_FOUND;
                break;
              case 28:
                local1 = ActionError.NOT_BOUGHT;
                break;
              case 29:
                local1 = ActionError.SCHEMATIC_NOT_FOUND;
                break;
              case 30:
                local1 = ActionError.ALREADY_CONSTRUCTING;
                break;
              case 31:
                local1 = ActionError.ALREADY_COMPLETED;
                break;
              case 32:
                local1 = ActionError.INSTANCE_NOT_FOUND;
                break;
              case 33:
                local1 = ActionError.BAD_REQUEST;
                break;
              case 34:
                local1 = ActionError.INVALID_BLOCK_TYPE;
                break;
              case 35:
                local1 = ActionError.REPAIR_CONSTRUCTION_FAILED;
                break;
              case 36:
                local1 = ActionError.INVALID_CHUNK_FOR_ZONE;
                break;
              case 37:
                local1 = ActionError.BUILD_ZONE_DEPREACTED;
                break;
              case 38:
                local1 = ActionError.TOO_SHORT_COMMAND;
                break;
              case 39:
                local1 = ActionError.INVALID_MONUMENT;
                break;
              case 40:
                local1 = ActionError.INVALID_SCHEMATIC_UPLOAD_TYPE;
                break;
              case 42:
                local1 = ActionError.SCHEMATIC_NAME_TOO_LONG;
                break;
              case 43:
                local1 = ActionError.SCHEMATIC_NAME_EMPTY;
                break;
              case 44:
                local1 = ActionError.SCHEMATIC_DATA_EMPTY;
                break;
              case 45:
                local1 = ActionError.ENTITY_NOT_WIRED;
                break;
              case 46:
                local1 = ActionError.INVALID_METRIC_TYPE;
                break;
              case 47:
                local1 = ActionError.INVALID_GAME_COMMAND;
                break;
              case 48:
                local1 = ActionError.GAME_COMMAND_REQUIRES_PERMISSION;
                break;
              case 49:
                local1 = ActionError.UNKNOWN_GAME_COMMAND;
                break;
              case 51:
                local1 = ActionError.NOT_ENOUGH_COINS_OR_ITEMS;
                break;
              case 52:
                local1 = ActionError.INVALID_THEME;
                break;
              case 53:
                local1 = ActionError.TICKS_LIMIT_EXCEEDED;
                break;
              case 54:
                local1 = ActionError.ITEM_MOVE_LIMIT_EXCEEDED;
                break;
              case 55:
                local1 = ActionError.INVALID_BLOCK_EMIT_AMOUNT;
                break;
              case 56:
                local1 = ActionError.CANT_PICKUP_BLOCK;
                break;
              case 57:
                local1 = ActionError.INVALID_CHUNKS_EXECUTION;
                break;
              case 58:
                local1 = ActionError.BLOCK_EMITS_LIMIT_EXCEEDED;
                break;
              case 59:
                local1 = ActionError.INVALID_TEMPLATE_ID;
                break;
              case 60:
                local1 = ActionError.INVALID_ZONE_PARTICLE;
                break;
              case 61:
                local1 = ActionError.ALREADY_IS_OWNER;
                break;
              case 62:
                local1 = ActionError.CANNOT_BAN_OWNER;
                break;
              case 63:
                local1 = ActionError.UNBOUGHT_ASSET;
                break;
              case 64:
                local1 = ActionError.ENTITY_NOT_ITEM;
                break;
              case 66:
                local1 = ActionError.INVENTORY_NOT_OPENED;
                break;
              case 67:
                local1 = ActionError.INVALID_SAVE_CONSTRUCTION_NAME;
                break;
              case 68:
                local1 = ActionError.BLOCK_ENTITY_ATTRIBUTE_NOT_FOUND;
                break;
              case 69:
                local1 = ActionError.NOT_SUPPORTED;
                break;
              case 70:
                local1 = ActionError.INVALID_ZONE_BG_ANIM;
                break;
              case 71:
                local1 = ActionError.INVALID_FEATURE_FLAG;
                break;
              case 72:
                local1 = ActionError.CLOSE_CONSTRUCTION_RADIUS;
                break;
              case 73:
                local1 = ActionError.FARMLAND_MAX_CAPACITY_REACHED;
                break;
              case 74:
                local1 = ActionError.INVALID_SPELL_ID;
                break;
              case 75:
                local1 = ActionError.INVALID_MAXPLAYERS;
                break;
              case 76:
                local1 = ActionError.INVALID_ASSET_TYPE;
                break;
              case 77:
                local1 = ActionError.SPELL_NOT_BOUGHT;
                break;
              case 78:
                local1 = ActionError.INVALID_PAY_TO_EARN_ID;
                break;
              case 79:
                local1 = ActionError.INCOMING_WARP_PENDING_AAV2;
                break;
              case 80:
                local1 = ActionError.INCOMING_WARP_PENDING_AAV3;
                break;
              case 81:
                local1 = ActionError.NOT_ON_COOLDOWN;
                break;
              case 82:
                local1 = ActionError.COMPANION_CRAFT_PENDING;
                break;
              case 83:
                local1 = ActionError.PAYABLE_TASK_WAIT;
                break;
              case 84:
                local1 = ActionError.PAYABLE_TASK_LIMIT_REACHED;
                break;
              case 85:
                local1 = ActionError.NU_PETS_NO_SOCKETS;
                break;
              case 86:
                local1 = ActionError.NU_PETS_ALREADY_GENERATED;
                break;
              case 87:
                local1 = ActionError.NU_PETS_BAD_INDEX;
                break;
              case 88:
                local1 = ActionError.PLAYER_TOTEM_COINS_LIMIT_REACHED;
                break;
              case 89:
                local1 = ActionError.INVALID_NUMBER_FORMAT;
                break;
              case 90:
                local1 = ActionError.WRONG_STORY_STEP;
                break;
              case 91:
                local1 = ActionError.INVALID_POSITION_RADIUS;
                break;
              case 92:
                local1 = ActionError.CUSTOMIZABLE_NFT_ALREADY_OWNED;
                break;
              case 93:
                local1 = ActionError.CUSTOMIZABLE_NFT_SLOT_OCCUPIED;
                break;
              case 94:
                local1 = ActionError.BAD_PAYLOAD;
                break;
            }
            value.error_code = local1;
            continue;
        }
      // Reached when the input had no fields at all. The caller gets an empty event, never null.
      if (value == null)
      {
        pOpenBlockEntityFailedEvent local = new pOpenBlockEntityFailedEvent();
        ProtoReader.NoteObject((object) local, source);
        value = local;
      }
      return value;
    }

    /// <summary>
    /// Encodes a pPayableTask in field order 1 to 4, followed by any kept unknown fields.
    /// </summary>
    private static void Write(pPayableTask value, ProtoWriter source)
    {
      // Only the exact type is accepted. A derived instance could carry members this writer never
      // emits, so it is rejected instead of being shortened without notice.
      if (((object) value).GetType() != typeof (pPayableTask))
        TypeModel.ThrowUnexpectedSubtype(typeof (pPayableTask), ((object) value).GetType());
      pPayableTaskType type = value.type;
      // The header is written before the switch. An unmapped type value therefore throws after the
      // header bytes are already in the output.
      ProtoWriter.WriteFieldHeader(1, WireType.Varint, source);
      // This mapping must match the one in Read(pPayableTask) and in the pPayableTaskType helpers,
      // or values will not round-trip.
      switch (type)
      {
        case pPayableTaskType.WALK_EMOTE:
          ProtoWriter.WriteInt32(1, source);
          break;
        case pPayableTaskType.WATCH_EMOTE:
          ProtoWriter.WriteInt32(2, source);
          break;
        case pPayableTaskType.EAT_EMOTE:
          ProtoWriter.WriteInt32(3, source);
          break;
        case pPayableTaskType.RAISE_ARMS_EMOTE:
          ProtoWriter.WriteInt32(4, source);
          break;
        case pPayableTaskType.WAVING_EMOTE:
          ProtoWriter.WriteInt32(5, source);
          break;
        case pPayableTaskType.FARM_EMOTE:
          ProtoWriter.WriteInt32(6, source);
          break;
        case pPayableTaskType.BOW_EMOTE:
          ProtoWriter.WriteInt32(7, source);
          break;
        case pPayableTaskType.SING_EMOTE:
          ProtoWriter.WriteInt32(8, source);
          break;
        case pPayableTaskType.OPEN_WORLDS_DAILY_QUEST:
          ProtoWriter.WriteInt32(9, source);
          break;
        case pPayableTaskType.SOCIAL_MEDIA_TWITTER_LIKE:
          ProtoWriter.WriteInt32(10, source);
          break;
        case pPayableTaskType.SOCIAL_MEDIA_YT_LIKE:
          ProtoWriter.WriteInt32(11, source);
          break;
        default:
          ProtoWriter.ThrowEnumException(source, type);
          break;
      }
      // reward_coins has no Specified flag, so it is always written, even when it is zero. For
      // example, 150 is written as header 0x10 (field 2 << 3 | varint 0) and then the varint bytes
      // 0x96 0x01.
      long rewardCoins = value.reward_coins;
      ProtoWriter.WriteFieldHeader(2, WireType.Varint, source);
      ProtoWriter.WriteInt64(rewardCoins, source);
      // Both the flag and a non-null string are required. A flagged null url writes nothing, and
      // an empty string that is flagged is still written as a zero-length field with header 0x1A.
      if (value.urlSpecified)
      {
        string url = value.url;
        if (url != null)
        {
          ProtoWriter.WriteFieldHeader(3, WireType.String, source);
          ProtoWriter.WriteString(url, source);
        }
      }
      if (value.image_urlSpecified)
      {
        string imageUrl = value.image_url;
        if (imageUrl != null)
        {
          ProtoWriter.WriteFieldHeader(4, WireType.String, source);
          ProtoWriter.WriteString(imageUrl, source);
        }
      }
      // Writes back the fields that Read kept through AppendExtensionData, so they survive a
      // decode and encode pass.
      ProtoWriter.AppendExtensionData((IExtensible) value, source);
    }

    /// <summary>
    /// Decodes or merges a pPayableTask. A repeated field number overwrites the earlier value, so
    /// the last occurrence wins.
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
            int num1 = source.ReadInt32();
            // As with ActionError, any number outside 1 to 11 throws instead of leaving type
            // unchanged.
            switch (num1)
            {
              default:
                source.ThrowEnumException(typeof (pPayableTaskType), num1);
                break;
              case 1:
                value.type = pPayableTaskType.WALK_EMOTE;
                break;
              case 2:
                value.type = pPayableTaskType.WATCH_EMOTE;
                break;
              case 3:
                value.type = pPayableTaskType.EAT_EMOTE;
                break;
              case 4:
                value.type = pPayableTaskType.RAISE_ARMS_EMOTE;
                break;
              case 5:
                value.type = pPayableTaskType.WAVING_EMOTE;
                break;
              case 6:
                value.type = pPayableTaskType.FARM_EMOTE;
                break;
              case 7:
                value.type = pPayableTaskType.BOW_EMOTE;
                break;
              case 8:
                value.type = pPayableTaskType.SING_EMOTE;
                break;
              case 9:
                value.type = pPayableTaskType.OPEN_WORLDS_DAILY_QUEST;
                break;
              case 10:
                value.type = pPayableTaskType.SOCIAL_MEDIA_TWITTER_LIKE;
                break;
              case 11:
                value.type = pPayableTaskType.SOCIAL_MEDIA_YT_LIKE;
                break;
            }
            continue;
          // Any field-2 value is accepted as a signed 64-bit varint. Negative values take ten
          // bytes on the wire.
          case 2:
            if (value == null)
            {
              pPayableTask local = new pPayableTask();
              ProtoReader.NoteObject((object) local, source);
              value = local;
            }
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
            string str1 = source.ReadString();
            if (str1 != null)
              value.url = str1;
            // Setting the flag even when no string was assigned lets a field that was present but
            // empty be written again on re-encode.
            value.urlSpecified = true;
            continue;
          case 4:
            if (value == null)
            {
              pPayableTask local = new pPayableTask();
              ProtoReader.NoteObject((object) local, source);
              value = local;
            }
            string str2 = source.ReadString();
            if (str2 != null)
              value.image_url = str2;
            value.image_urlSpecified = true;
            continue;
        }
      }
      if (value == null)
      {
        pPayableTask local = new pPayableTask();
        ProtoReader.NoteObject((object) local, source);
        value = local;
      }
      return value;
    }

    /// <summary>
    /// Writes the enum as field 1. It must map values the same way as Write(pPayableTask) and
    /// Read(pPayableTaskType).
    /// </summary>
    private static void Write(pPayableTaskType value, ProtoWriter source) 
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Varint, source);
      switch (value)
      {
        case pPayableTaskType.WALK_EMOTE:
          ProtoWriter.WriteInt32(1, source);
          break;
        case pPayableTaskType.WATCH_EMOTE:
          ProtoWriter.WriteInt32(2, source);
          break;
        case pPayableTaskType.EAT_EMOTE:
          ProtoWriter.WriteInt32(3, source);
          break;
        case pPayableTaskType.RAISE_ARMS_EMOTE:
          ProtoWriter.WriteInt32(4, source);
          break;
        case pPayableTaskType.WAVING_EMOTE:
          ProtoWriter.WriteInt32(5, source);
          break;
        case pPayableTaskType.FARM_EMOTE:
          ProtoWriter.WriteInt32(6, source);
          break;
        case pPayableTaskType.BOW_EMOTE:
          ProtoWriter.WriteInt32(7, source);
          break;
        case pPayableTaskType.SING_EMOTE:
          ProtoWriter.WriteInt32(8, source);
          break;
        case pPayableTaskType.OPEN_WORLDS_DAILY_QUEST:
          ProtoWriter.WriteInt32(9, source);
          break;
        case pPayableTaskType.SOCIAL_MEDIA_TWITTER_LIKE:
          ProtoWriter.WriteInt32(10, source);
          break;
        case pPayableTaskType.SOCIAL_MEDIA_YT_LIKE:
          ProtoWriter.WriteInt32(11, source);
          break;
        default:
          ProtoWriter.ThrowEnumException(source, (object) value);
          break;
      }
    }

    /// <summary>
    /// The incoming value is ignored. The enum is rebuilt from the next int32 alone, which the
    /// caller has already positioned after the field header.
    /// </summary>
    private static pPayableTaskType Read(
      pPayableTaskType value,
      ProtoReader source)
    {
      // The default only satisfies definite assignment. Every unmapped number throws before
      // return.
      pPayableTaskType local = default(pPayableTaskType);
      int num = source.ReadInt32();
      switch (num)
      {
        default:
          source.ThrowEnumException(typeof (pPayableTaskType), num);
          break;
        case 1:
          local = pPayableTaskType.WALK_EMOTE;
          break;
        case 2:
          local = pPayableTaskType.WATCH_EMOTE;
          break;
        case 3:
          local = pPayableTaskType.EAT_EMOTE;
          break;
        case 4:
          local = pPayableTaskType.RAISE_ARMS_EMOTE;
          break;
        case 5:
          local = pPayableTaskType.WAVING_EMOTE;
          break;
        case 6:
          local = pPayableTaskType.FARM_EMOTE;
          break;
        case 7:
          local = pPayableTaskType.BOW_EMOTE;
          break;
        case 8:
          local = pPayableTaskType.SING_EMOTE;
          break;
        case 9:
          local = pPayableTaskType.OPEN_WORLDS_DAILY_QUEST;
          break;
        case 10:
          local = pPayableTaskType.SOCIAL_MEDIA_TWITTER_LIKE;
          break;
        case 11:
          local = pPayableTaskType.SOCIAL_MEDIA_YT_LIKE;
          break;
      }
      return local;
    }

      /// <summary>
      /// Encodes a pPickItemAction with an exact-type check like the one for pPayableTask.
      /// </summary>
      private static void Write(pPickItemAction value, ProtoWriter source)
      {
        if (((object) value).GetType() != typeof (pPickItemAction))
          TypeModel.ThrowUnexpectedSubtype(typeof (pPickItemAction), ((object) value).GetType());
        // entity_id is always written, including zero, because it has no presence flag.
        long entityId = value.entity_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Varint, source);
        ProtoWriter.WriteInt64(entityId, source);
        pChunkPosition chunkPosition = value.chunk_position;
        // A null chunk_position is left out entirely, and Read then leaves the property as it was.
        if (chunkPosition != null)
        {
          // The nested message is length-delimited (WireType.String). StartSubItem and EndSubItem
          // frame the length around the nested Write and must stay paired with the same token.
          ProtoWriter.WriteFieldHeader(2, WireType.String, source);
          SubItemToken token = ProtoWriter.StartSubItem((object) chunkPosition, source);
          // Resolves to the pChunkPosition overload of Write, which is not among the methods in
          // this file.
          Write(chunkPosition, source);
          ProtoWriter.EndSubItem(token, source);
        }
        ProtoWriter.AppendExtensionData((IExtensible) value, source);
      }

      private static pPickItemAction Read(
        pPickItemAction value,
        ProtoReader source)
      {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
          switch (field)
          {
            default:
              if (value == null)
              {
                pPickItemAction local = new pPickItemAction();
                ProtoReader.NoteObject((object) local, source);
                value = local;
              }
              // Unknown fields are kept here too, so they are written again by
              // Write(pPickItemAction).
              source.AppendExtensionData((IExtensible) value);
              continue;
            case 1:
              if (value == null)
              {
                pPickItemAction local = new pPickItemAction();
                ProtoReader.NoteObject((object) local, source);
                value = local;
              }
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
              // The current chunk_position is passed in so that a repeated field 2 merges into the
              // existing object instead of replacing it.
              pChunkPosition chunkPosition = value.chunk_position;
              // StartSubItem limits the reader to the nested message's length. EndSubItem must run
              // afterwards so that reading continues at the next outer field.
              SubItemToken token = ProtoReader.StartSubItem(source);
              pChunkPosition local1 = Read(chunkPosition, source);
              ProtoReader.EndSubItem(token, source);
              pChunkPosition local2 = local1;
              // Only a non-null result replaces the property, so a failed or empty nested read
              // never clears an existing position.
              if (local2 != null)
              {
                value.chunk_position = local2;
                continue;
              }
              continue;
          }
        }
        // Empty input gives a fresh pPickItemAction with entity_id left at its default and no
        // chunk position.
        if (value == null)
        {
          pPickItemAction local = new pPickItemAction();
          ProtoReader.NoteObject((object) local, source);
          value = local;
        }
        return value;
      }
}
