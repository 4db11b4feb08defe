/*
 * Serializes and deserializes several protocol messages with protobuf-net's ProtoWriter and
 * ProtoReader, as static Read and Write overloads on the LorleTix type model. Each Write rejects
 * any runtime subtype, emits its known fields by number in ascending order, and then appends any
 * stored extension data. Each Read loops over field headers, creates the message only when it
 * first needs one, and registers it with the reader through NoteObject. Unknown field numbers go
 * into the message's extension data, so they survive a later Write. Enum fields are translated
 * value by value to and from fixed wire numbers. The hand-action pair hands its nested item to the
 * pItem overloads between sub-item tokens.
 */
#pragma warning disable CS0612, CS0618, CS1591, CS0675
public sealed partial class LorleTix : ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Fills an existing pGetPortalStatusAction, or a new one when the caller passes null, from the
  /// reader. Its only known field is 1, the direction.
  /// </summary>
  private static global::protocol.pGetPortalStatusAction Read(global::protocol.pGetPortalStatusAction instance, ProtoBuf.ProtoReader reader)
  {
    // The local holds the last decoded direction and is only copied into the message after a wire
    // value has been matched.
    global::protocol.pDirection direction = default(global::protocol.pDirection);
    int num;
    // ReadFieldHeader returns the next field number, or zero or less at the end of the current
    // message or sub-message, which ends the loop.
    while ((num = reader.ReadFieldHeader()) > 0)
      if (num != 1)
      {
        // The message is created lazily inside each branch, so input that carries fields always
        // writes into the same object and the reader registers it exactly once.
        if (instance == null)
          global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pGetPortalStatusAction(), reader);
        // Any field other than 1 is kept as extension data rather than dropped, so a field this
        // model does not know is carried through a later Write.
        reader.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
      }
      else
      {
        if (instance == null)
          global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pGetPortalStatusAction(), reader);
        // Wire numbers start at 1 here: for example, a value of 3 becomes SOUTH and 4 becomes
        // EAST.
        int value = reader.ReadInt32();
        switch (value)
        {
          case 1:
            direction = global::protocol.pDirection.NORTH;
            break;
          case 2:
            direction = global::protocol.pDirection.WEST;
            break;
          case 3:
            direction = global::protocol.pDirection.SOUTH;
            break;
          case 4:
            direction = global::protocol.pDirection.EAST;
            break;
          default:
            // Zero, negative values and anything above 4 match no case and are handed to
            // ThrowEnumException together with the enum type.
            reader.ThrowEnumException(typeof (global::protocol.pDirection), value);
            break;
        }
        // When field 1 appears more than once, each occurrence overwrites the previous one, so the
        // last value read wins.
        instance.direction = direction;
      }
    // An empty message, with no fields at all, still yields a non-null instance, so callers never
    // receive null from this method.
    if (instance == null)
      global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pGetPortalStatusAction(), reader);
    return instance;
  }
  /// <summary>
  /// Writes a pGooglePlayPurchaseAction, whose only known field is the receipt string.
  /// </summary>
  private static void Write(global::protocol.pGooglePlayPurchaseAction instance, ProtoBuf.ProtoWriter writer)
  {
    // Only the exact type is accepted. A derived instance is rejected because its extra members
    // would have no place in this field layout.
    if ((object) ((object) instance).GetType() != (object) typeof (global::protocol.pGooglePlayPurchaseAction))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::protocol.pGooglePlayPurchaseAction), ((object) instance).GetType());
    string receipt = instance.receipt;
    // A null receipt writes nothing, whereas an empty string still writes field 1 with length
    // zero. For example, a receipt of "ab" becomes the bytes 0x0A, 0x02, 'a', 'b'.
    if (receipt != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(receipt, writer);
    }
    // Extension data is written after the known fields, so unknown fields kept by Read come back
    // out after the receipt.
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, writer);
  }

  /// <summary>
  /// Reads a pGooglePlayPurchaseAction: field 1 sets the receipt, and every other field number is
  /// kept as extension data.
  /// </summary>
  private static global::protocol.pGooglePlayPurchaseAction Read(global::protocol.pGooglePlayPurchaseAction instance, ProtoBuf.ProtoReader reader)
  {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pGooglePlayPurchaseAction(), reader);
          string str = reader.ReadString();
          // A null string leaves any receipt already on the instance unchanged instead of clearing
          // it.
          if (str == null)
            continue;
          instance.receipt = str;
          continue;
        default:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pGooglePlayPurchaseAction(), reader);
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
          continue;
      }
    if (instance == null)
      global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pGooglePlayPurchaseAction(), reader);
    return instance;
  }
  /// <summary>
  /// Writes guest login credentials: id as field 1, auth_key as field 2 and device_id as field 3.
  /// </summary>
  private static void Write(global::protocol.pGuestLoginCredentials instance, ProtoBuf.ProtoWriter writer)
  {
    if ((object) ((object) instance).GetType() != (object) typeof (global::protocol.pGuestLoginCredentials))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::protocol.pGuestLoginCredentials), ((object) instance).GetType());
    // The id has no presence flag and is written even when it is zero. For example, an id of 5
    // becomes the header 0x08 followed by the varint 0x05, and a negative id takes the full ten
    // varint bytes.
    long id = instance.id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt64(id, writer);
    string authKey = instance.auth_key;
    // auth_key is written only when it is not null, as field 2 with header byte 0x12 followed by a
    // length prefix and the text.
    if (authKey != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(authKey, writer);
    }
    // device_id needs both its Specified flag and a non-null value. A flag that is set while the
    // value is null writes nothing.
    if (instance.device_idSpecified)
    {
      string deviceId = instance.device_id;
      if (deviceId != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(deviceId, writer);
      }
    }
    // Stored unknown fields are appended last, after field 3.
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, writer);
  }
  /// <summary>
  /// Reads guest login credentials and restores device_idSpecified whenever field 3 is seen.
  /// </summary>
  private static global::protocol.pGuestLoginCredentials Read(global::protocol.pGuestLoginCredentials instance, ProtoBuf.ProtoReader reader)
  {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pGuestLoginCredentials(), reader);
          // The id is taken as a 64-bit varint and replaces any earlier value, so for a repeated
          // field 1 the last occurrence wins.
          long int64 = reader.ReadInt64();
          instance.id = int64;
          continue;
        case 2:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pGuestLoginCredentials(), reader);
          string str1 = reader.ReadString();
          // A null auth_key read is skipped, so an existing value on a passed-in instance stays.
          if (str1 == null)
            continue;
          instance.auth_key = str1;
          continue;
        case 3:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pGuestLoginCredentials(), reader);
          string str2 = reader.ReadString();
          // The presence flag is set even when the read string is null. A field-3 header alone
          // marks device_id as specified without changing its value.
          if (str2 != null)
            instance.device_id = str2;
          instance.device_idSpecified = true;
          continue;
        default:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pGuestLoginCredentials(), reader);
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
          continue;
      }
    if (instance == null)
      global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pGuestLoginCredentials(), reader);
    return instance;
  }
  /// <summary>
  /// Writes guest registration credentials: device_id as field 1, and nickname as field 2 when it
  /// is flagged as specified.
  /// </summary>
  private static void Write(global::protocol.pGuestRegisterCredentials instance, ProtoBuf.ProtoWriter writer)
  {
    if ((object) ((object) instance).GetType() != (object) typeof (global::protocol.pGuestRegisterCredentials))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::protocol.pGuestRegisterCredentials), ((object) instance).GetType());
    string deviceId = instance.device_id;
    // device_id carries no presence flag, so non-null alone decides whether field 1 is emitted.
    if (deviceId != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(deviceId, writer);
    }
    // nickname is written only when nicknameSpecified is set and the value is not null. This
    // matches Read, which sets the flag on every field 2 it sees.
    if (instance.nicknameSpecified)
    {
      string nickname = instance.nickname;
      if (nickname != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(nickname, writer);
      }
    }
    // Extension data follows the two known fields.
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, writer);
  }
  /// <summary>
  /// Reads guest registration credentials, routing field 1 to device_id, field 2 to nickname and
  /// everything else to extension data.
  /// </summary>
  private static global::protocol.pGuestRegisterCredentials Read(global::protocol.pGuestRegisterCredentials instance, ProtoBuf.ProtoReader reader)
  {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pGuestRegisterCredentials(), reader);
          string str1 = reader.ReadString();
          // A null device_id read leaves the field as it was.
          if (str1 == null)
            continue;
          instance.device_id = str1;
          continue;
        case 2:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pGuestRegisterCredentials(), reader);
          string str2 = reader.ReadString();
          // As with device_id on the login credentials, the Specified flag is set whether or not a
          // non-null string came back.
          if (str2 != null)
            instance.nickname = str2;
          instance.nicknameSpecified = true;
          continue;
        default:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pGuestRegisterCredentials(), reader);
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
          continue;
      }
    if (instance == null)
      global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pGuestRegisterCredentials(), reader);
    return instance;
  }
  /// <summary>
  /// Writes a hand action: the gesture as field 1 every time, the item slot as field 2 when
  /// flagged, and the item as nested message 3 when present.
  /// </summary>
  private static void Write(global::protocol.pHandAction instance, ProtoBuf.ProtoWriter writer)
  {
    if ((object) ((object) instance).GetType() != (object) typeof (global::protocol.pHandAction))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::protocol.pHandAction), ((object) instance).GetType());
    global::protocol.HandGesture gesture = instance.gesture;
    // The gesture header is written before the enum is translated, because every mapped case
    // writes only the varint value that follows it.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    // The wire numbers run from 0 to 9 in declaration order. For example, START_AIMING is written
    // as 4, giving the bytes 0x08 0x04.
    switch (gesture)
    {
      case global::protocol.HandGesture.START_DIGGING:
        global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
        break;
      case global::protocol.HandGesture.FINISH_DIGGING:
        global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
        break;
      case global::protocol.HandGesture.ONE_TIME_SHAKE:
        global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
        break;
      case global::protocol.HandGesture.CHANGE_ITEM:
        global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
        break;
      case global::protocol.HandGesture.START_AIMING:
        global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
        break;
      case global::protocol.HandGesture.STOP_AIMING:
        global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
        break;
      case global::protocol.HandGesture.EAT:
        global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
        break;
      case global::protocol.HandGesture.UNKNOWN_HAND_GESTURE1:
        global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
        break;
      case global::protocol.HandGesture.UNKNOWN_HAND_GESTURE2:
        global::ProtoBuf.ProtoWriter.WriteInt32(8, writer);
        break;
      case global::protocol.HandGesture.UNKNOWN_HAND_GESTURE3:
        global::ProtoBuf.ProtoWriter.WriteInt32(9, writer);
        break;
      default:
        // A gesture outside the ten mapped members is passed to ThrowEnumException instead of
        // writing a value.
        global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object) gesture);
        break;
    }
    // item_slot is written only when its Specified flag is set, so a slot of 0 with the flag set
    // still produces the bytes 0x10 0x00.
    if (instance.item_slotSpecified)
    {
      int itemSlot = instance.item_slot;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(itemSlot, writer);
    }
    global::protocol.pItem obj = instance.item;
    // A null item writes no field 3 at all.
    if (obj != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
      // Field 3 uses the length-delimited wire type. StartSubItem and EndSubItem bracket the
      // nested write so the writer can record the item's byte length before its contents.
      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) obj, writer);
      // Delegates to the pItem Write overload of this same model, so the nested item follows that
      // overload's field layout.
      global::LorleTix.Write(obj, writer);
      global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    // Unknown fields stored on the hand action are written after the item.
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, writer);
  }
  /// <summary>
  /// Reads a hand action, decoding the gesture enum, the flagged item slot and the nested item
  /// message.
  /// </summary>
  private static global::protocol.pHandAction Read(global::protocol.pHandAction instance, ProtoBuf.ProtoReader reader)
  {
    // The decoded gesture starts from the enum's default value and is assigned to the instance
    // only inside the field-1 branch.
    global::protocol.HandGesture handGesture = default(global::protocol.HandGesture);
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pHandAction(), reader);
          // Wire values 0 through 9 map back to the same gestures Write produces. For example, 6
          // becomes EAT.
          int value = reader.ReadInt32();
          switch (value)
          {
            case 0:
              handGesture = global::protocol.HandGesture.START_DIGGING;
              break;
            case 1:
              handGesture = global::protocol.HandGesture.FINISH_DIGGING;
              break;
            case 2:
              handGesture = global::protocol.HandGesture.ONE_TIME_SHAKE;
              break;
            case 3:
              handGesture = global::protocol.HandGesture.CHANGE_ITEM;
              break;
            case 4:
              handGesture = global::protocol.HandGesture.START_AIMING;
              break;
            case 5:
              handGesture = global::protocol.HandGesture.STOP_AIMING;
              break;
            case 6:
              handGesture = global::protocol.HandGesture.EAT;
              break;
            case 7:
              handGesture = global::protocol.HandGesture.UNKNOWN_HAND_GESTURE1;
              break;
            case 8:
              handGesture = global::protocol.HandGesture.UNKNOWN_HAND_GESTURE2;
              break;
            case 9:
              handGesture = global::protocol.HandGesture.UNKNOWN_HAND_GESTURE3;
              break;
            default:
              // Any wire value outside 0 to 9 is passed to ThrowEnumException with the HandGesture
              // type.
              reader.ThrowEnumException(typeof (global::protocol.HandGesture), value);
              break;
          }
          // Repeated field-1 entries overwrite each other, so the last gesture read wins.
          instance.gesture = handGesture;
          continue;
        case 2:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pHandAction(), reader);
          int int32 = reader.ReadInt32();
          instance.item_slot = int32;
          // The flag is set alongside the slot so that a later Write emits field 2 again, even
          // when the slot is zero.
          instance.item_slotSpecified = true;
          continue;
        case 3:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pHandAction(), reader);
          // The existing item is passed into the nested Read, so a second field 3 merges into the
          // same pItem instead of replacing it.
          global::protocol.pItem pitem = instance.item;
          // The token marks the end of the length-delimited item, so the nested Read stops at its
          // boundary and EndSubItem must be paired with it.
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
          global::protocol.pItem obj = global::LorleTix.Read(pitem, reader);
          global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
          global::protocol.pItem item = obj;
          // The item is assigned only when the nested Read returned an object, which leaves an
          // existing item in place otherwise.
          if (item == null)
            continue;
          instance.item = item;
          continue;
        default:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pHandAction(), reader);
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
          continue;
      }
    if (instance == null)
      global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pHandAction(), reader);
    return instance;
  }
  /// <summary>
  /// Writes a hand-action failure event whose only known field, 1, is the error code.
  /// </summary>
  private static void Write(global::protocol.pHandActionFailedEvent instance, ProtoBuf.ProtoWriter writer)
  {
    if ((object) ((object) instance).GetType() != (object) typeof (global::protocol.pHandActionFailedEvent))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::protocol.pHandActionFailedEvent), ((object) instance).GetType());
    global::protocol.ActionError error_code = instance.error_code;
    // Like the gesture, the error code has no presence flag, so field 1 is emitted for every
    // event.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    // Wire numbers follow the listed order but are not contiguous. This switch never writes 0, 6,
    // 41, 50 or 65, so every value it produces lies between 1 and 94.
    switch (error_code)
    {
      case global::protocol.ActionError.USER_NOT_LOGGED_IN:
        global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
        break;
      case global::protocol.ActionError.ACTION_UNSUPPORTED:
        global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
        break;
      case global::protocol.ActionError.INVALID_NICKNAME:
        global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
        break;
      case global::protocol.ActionError.INVALID_DEVICE_ID:
        global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
        break;
      case global::protocol.ActionError.DOUBLE_LOGIN:
        global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
        break;
      // BAD_CREDENTIALS skips 6 and is written as 7, giving the bytes 0x08 0x07.
      case global::protocol.ActionError.BAD_CREDENTIALS:
        global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
        break;
      case global::protocol.ActionError.MAP_NOT_JOINED:
        global::ProtoBuf.ProtoWriter.WriteInt32(8, writer);
        break;
      case global::protocol.ActionError.DOUBLE_JOIN_MAP:
        global::ProtoBuf.ProtoWriter.WriteInt32(9, writer);
        break;
      case global::protocol.ActionError.PLAYER_LIMIT_EXCEEDED:
        global::ProtoBuf.ProtoWriter.WriteInt32(10, writer);
        break;
      case global::protocol.ActionError.PLAYER_MOVE_FAILED:
        global::ProtoBuf.ProtoWriter.WriteInt32(11, writer);
        break;
      case global::protocol.ActionError.NONSUBSCRIBED_CHUNK:
        global::ProtoBuf.ProtoWriter.WriteInt32(12, writer);
        break;
      case global::protocol.ActionError.PUT_BLOCK_FAILED:
        global::ProtoBuf.ProtoWriter.WriteInt32(13, writer);
        break;
      case global::protocol.ActionError.INTERNAL_SERVER:
        global::ProtoBuf.ProtoWriter.WriteInt32(14, writer);
        break;
      case global::protocol.ActionError.INVALID_CHAT_MESSAGE:
        global::ProtoBuf.ProtoWriter.WriteInt32(15, writer);
        break;
      case global::protocol.ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED:
        global::ProtoBuf.ProtoWriter.WriteInt32(16, writer);
        break;
      case global::protocol.ActionError.INVALID_HAND_ITEM_CHANGE:
        global::ProtoBuf.ProtoWriter.WriteInt32(17, writer);
        break;
      case global::protocol.ActionError.CANT_LOGOUT_ON_MAP:
        global::ProtoBuf.ProtoWriter.WriteInt32(18, writer);
        break;
      case global::protocol.ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK:
        global::ProtoBuf.ProtoWriter.WriteInt32(19, writer);
        break;
      case global::protocol.ActionError.MOVE_STEP_EXCEEDED:
        global::ProtoBuf.ProtoWriter.WriteInt32(20, writer);
        break;
      case global::protocol.ActionError.INVALID_MOVE_TIME:
        global::ProtoBuf.ProtoWriter.WriteInt32(21, writer);
        break;
      case global::protocol.ActionError.INVALID_PLAYER_POSITION:
        global::ProtoBuf.ProtoWriter.WriteInt32(22, writer);
        break;
      case global::protocol.ActionError.MOVE_SPEED_EXCEEDED:
        global::ProtoBuf.ProtoWriter.WriteInt32(23, writer);
        break;
      case global::protocol.ActionError.PURCHASE_LIMIT_REACHED:
        global::ProtoBuf.ProtoWriter.WriteInt32(24, writer);
        break;
      case global::protocol.ActionError.BANNED_USER:
        global::ProtoBuf.ProtoWriter.WriteInt32(25, writer);
        break;
      case global::protocol.ActionError.PERMANENTLY_BANNED_USER:
        global::ProtoBuf.ProtoWriter.WriteInt32(26, writer);
        break;
      case global::protocol.ActionError.BAD_WORD:
        global::ProtoBuf.ProtoWriter.WriteInt32(27, writer);
        break;
      case global::protocol.ActionError.SPAWN_ZONE_RESTRICTION:
        global::ProtoBuf.ProtoWriter.WriteInt32(28, writer);
        break;
      case global::protocol.ActionError.INVALID_BLOCK_INDEX:
        global::ProtoBuf.ProtoWriter.WriteInt32(29, writer);
        break;
      case global::protocol.ActionError.INVALID_BLOCK_TYPE:
        global::ProtoBuf.ProtoWriter.WriteInt32(30, writer);
        break;
      case global::protocol.ActionError.INVALID_BLOCK_DATA:
        global::ProtoBuf.ProtoWriter.WriteInt32(31, writer);
        break;
      case global::protocol.ActionError.PUT_BLOCK_DISTANCE_EXCEEDED:
        global::ProtoBuf.ProtoWriter.WriteInt32(32, writer);
        break;
      case global::protocol.ActionError.BASEMENT_NOT_SPECIFIED:
        global::ProtoBuf.ProtoWriter.WriteInt32(33, writer);
        break;
      case global::protocol.ActionError.ILLEGAL_BLOCK_POSITION:
        global::ProtoBuf.ProtoWriter.WriteInt32(34, writer);
        break;
      case global::protocol.ActionError.INVALID_BASEMENT:
        global::ProtoBuf.ProtoWriter.WriteInt32(35, writer);
        break;
      case global::protocol.ActionError.INVALID_PLACEMENT:
        global::ProtoBuf.ProtoWriter.WriteInt32(36, writer);
        break;
      case global::protocol.ActionError.IMMUTABLE_BLOCK:
        global::ProtoBuf.ProtoWriter.WriteInt32(37, writer);
        break;
      case global::protocol.ActionError.IMMUTABLE_BLOCK_POSITION:
        global::ProtoBuf.ProtoWriter.WriteInt32(38, writer);
        break;
      case global::protocol.ActionError.INSUFFICIENT_FUNDS:
        global::ProtoBuf.ProtoWriter.WriteInt32(39, writer);
        break;
      case global::protocol.ActionError.PRIVATE_CHUNK_RESTRICTION:
        global::ProtoBuf.ProtoWriter.WriteInt32(40, writer);
        break;
      // After PRIVATE_CHUNK_RESTRICTION at 40, the numbering jumps over 41 to 42.
      case global::protocol.ActionError.DUPLICATE_TRANSACTION:
        global::ProtoBuf.ProtoWriter.WriteInt32(42, writer);
        break;
      case global::protocol.ActionError.USER_NOT_FOUND:
        global::ProtoBuf.ProtoWriter.WriteInt32(43, writer);
        break;
      case global::protocol.ActionError.DB_TRANSACTION_FAILED:
        global::ProtoBuf.ProtoWriter.WriteInt32(44, writer);
        break;
      case global::protocol.ActionError.ILLEGAL_COINS_VALUE:
        global::ProtoBuf.ProtoWriter.WriteInt32(45, writer);
        break;
      case global::protocol.ActionError.INVALID_TRANSACTION_ID:
        global::ProtoBuf.ProtoWriter.WriteInt32(46, writer);
        break;
      case global::protocol.ActionError.FORBIDDEN_RENT_ZONE:
        global::ProtoBuf.ProtoWriter.WriteInt32(47, writer);
        break;
      case global::protocol.ActionError.INVALID_REMOTE_SERVICE_RESPONSE:
        global::ProtoBuf.ProtoWriter.WriteInt32(48, writer);
        break;
      case global::protocol.ActionError.INVALID_PURCHASE_RECEIPT:
        global::ProtoBuf.ProtoWriter.WriteInt32(49, writer);
        break;
      // INVALID_PURCHASE_RECEIPT takes 49, so the numbering skips 50 and continues at 51.
      case global::protocol.ActionError.INVALID_REQUEST:
        global::ProtoBuf.ProtoWriter.WriteInt32(51, writer);
        break;
      case global::protocol.ActionError.CONNECTION_ERROR:
        global::ProtoBuf.ProtoWriter.WriteInt32(52, writer);
        break;
      case global::protocol.ActionError.UNKNOWN_USER:
        global::ProtoBuf.ProtoWriter.WriteInt32(53, writer);
        break;
      case global::protocol.ActionError.UNUSABLE_BLOCK_USED:
        global::ProtoBuf.ProtoWriter.WriteInt32(54, writer);
        break;
      case global::protocol.ActionError.NEIGHBOUR_CHUNK_NOT_LOADED:
        global::ProtoBuf.ProtoWriter.WriteInt32(55, writer);
        break;
      case global::protocol.ActionError.PROTOCOL_SETUP_REQUIRED:
        global::ProtoBuf.ProtoWriter.WriteInt32(56, writer);
        break;
      case global::protocol.ActionError.DOUBLE_PROTOCOL_SETUP:
        global::ProtoBuf.ProtoWriter.WriteInt32(57, writer);
        break;
      case global::protocol.ActionError.UPDATE_REQUIRED:
        global::ProtoBuf.ProtoWriter.WriteInt32(58, writer);
        break;
      case global::protocol.ActionError.FACEBOOK_REMOTE:
        global::ProtoBuf.ProtoWriter.WriteInt32(59, writer);
        break;
      case global::protocol.ActionError.NEIGHBOUR_NOT_ON_MAP:
        global::ProtoBuf.ProtoWriter.WriteInt32(60, writer);
        break;
      case global::protocol.ActionError.INVALID_TELEPORT_POSITION:
        global::ProtoBuf.ProtoWriter.WriteInt32(61, writer);
        break;
      case global::protocol.ActionError.REMOTE_SERVICE_UNAVAILABLE:
        global::ProtoBuf.ProtoWriter.WriteInt32(62, writer);
        break;
      case global::protocol.ActionError.TOO_MANY_REQUESTS:
        global::ProtoBuf.ProtoWriter.WriteInt32(63, writer);
        break;
      case global::protocol.ActionError.ENTITY_NOT_FOUND:
        global::ProtoBuf.ProtoWriter.WriteInt32(64, writer);
        break;
      // ENTITY_NOT_FOUND ends at 64 and CRAFTING_FAILED resumes at 66, skipping 65.
      case global::protocol.ActionError.CRAFTING_FAILED:
        global::ProtoBuf.ProtoWriter.WriteInt32(66, writer);
        break;
      case global::protocol.ActionError.NOT_ENOUGH_INVENTORY_ITEMS:
        global::ProtoBuf.ProtoWriter.WriteInt32(67, writer);
        break;
      case global::protocol.ActionError.NOT_ENOUGH_INVENTORY_SPACE:
        global::ProtoBuf.ProtoWriter.WriteInt32(68, writer);
        break;
      case global::protocol.ActionError.INVENTORY_CONSTRAINT_VIOLATION:
        global::ProtoBuf.ProtoWriter.WriteInt32(69, writer);
        break;
      case global::protocol.ActionError.HIT_DISTANCE_EXCEEDED:
        global::ProtoBuf.ProtoWriter.WriteInt32(70, writer);
        break;
      case global::protocol.ActionError.INVALID_VITAL_STATUS:
        global::ProtoBuf.ProtoWriter.WriteInt32(71, writer);
        break;
      case global::protocol.ActionError.CANT_LEAVE_MAP_IN_BATTLE:
        global::ProtoBuf.ProtoWriter.WriteInt32(72, writer);
        break;
      case global::protocol.ActionError.PORTAL_IS_UNAVAILABLE:
        global::ProtoBuf.ProtoWriter.WriteInt32(73, writer);
        break;
      case global::protocol.ActionError.FIGHTING_IS_NOT_ALLOWED:
        global::ProtoBuf.ProtoWriter.WriteInt32(74, writer);
        break;
      case global::protocol.ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND:
        global::ProtoBuf.ProtoWriter.WriteInt32(75, writer);
        break;
      case global::protocol.ActionError.DUPLICATE_NICKNAME:
        global::ProtoBuf.ProtoWriter.WriteInt32(76, writer);
        break;
      case global::protocol.ActionError.ITEM_STACK_VALIDATION_FAILED:
        global::ProtoBuf.ProtoWriter.WriteInt32(77, writer);
        break;
      case global::protocol.ActionError.NOT_READY_FOR_CHUNK_ACTIONS:
        global::ProtoBuf.ProtoWriter.WriteInt32(78, writer);
        break;
      case global::protocol.ActionError.OUTDATED_USER_INFO:
        global::ProtoBuf.ProtoWriter.WriteInt32(79, writer);
        break;
      case global::protocol.ActionError.ACCOUNT_LIMIT_REACHED:
        global::ProtoBuf.ProtoWriter.WriteInt32(80, writer);
        break;
      case global::protocol.ActionError.UNKNOWN_STANDARD_SKIN_ID:
        global::ProtoBuf.ProtoWriter.WriteInt32(81, writer);
        break;
      case global::protocol.ActionError.SKIN_NOT_PURCHASED:
        global::ProtoBuf.ProtoWriter.WriteInt32(82, writer);
        break;
      case global::protocol.ActionError.CHUNK_TITLE_TOO_LONG:
        global::ProtoBuf.ProtoWriter.WriteInt32(83, writer);
        break;
      case global::protocol.ActionError.IS_NOT_CHUNK_RENTER:
        global::ProtoBuf.ProtoWriter.WriteInt32(84, writer);
        break;
      case global::protocol.ActionError.APPLY_ITEM_TO_BLOCK_FAILED:
        global::ProtoBuf.ProtoWriter.WriteInt32(85, writer);
        break;
      case global::protocol.ActionError.DUPLICATE_TASK_REWARDING:
        global::ProtoBuf.ProtoWriter.WriteInt32(86, writer);
        break;
      case global::protocol.ActionError.UNKNOWN_ERROR1:
        global::ProtoBuf.ProtoWriter.WriteInt32(87, writer);
        break;
      case global::protocol.ActionError.UNKNOWN_ERROR2:
        global::ProtoBuf.ProtoWriter.WriteInt32(88, writer);
        break;
      case global::protocol.ActionError.UNKNOWN_ERROR3:
        global::ProtoBuf.ProtoWriter.WriteInt32(89, writer);
        break;
      case global::protocol.ActionError.UNKNOWN_ERROR4:
        global::ProtoBuf.ProtoWriter.WriteInt32(90, writer);
        break;
      case global::protocol.ActionError.UNKNOWN_ERROR5:
        global::ProtoBuf.ProtoWriter.WriteInt32(91, writer);
        break;
      case global::protocol.ActionError.UNKNOWN_ERROR6:
        global::ProtoBuf.ProtoWriter.WriteInt32(92, writer);
        break;
      case global::protocol.ActionError.UNKNOWN_ERROR7:
        global::ProtoBuf.ProtoWriter.WriteInt32(93, writer);
        break;
      // The largest wire value, 94, still fits in one varint byte, 0x5E, because it is below 128.
      case global::protocol.ActionError.UNKNOWN_ERROR8:
        global::ProtoBuf.ProtoWriter.WriteInt32(94, writer);
        break;
      default:
        // An error code with no case above is passed to ThrowEnumException after the field-1
        // header has been written.
        global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object) error_code);
        break;
    }
    // Extension data preserved from an earlier Read is written after the error code.
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, writer);
  }
}
