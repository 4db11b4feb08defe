#pragma warning disable CS0612, CS0618, CS1591, CS0675
public sealed partial class LorleTix : ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Reads a portal status query. Only field 1 is known; any other field number is kept as
  /// extension data so it survives a later write. An empty message still yields a new instance
  /// instead of null.
  /// </summary>
  private static global::protocol.pGetPortalStatusAction Read(global::protocol.pGetPortalStatusAction instance, ProtoBuf.ProtoReader reader)
  {
    // Starts at the enum default and is assigned only when field 1 arrives, so a message without
    // field 1 never writes direction and the instance keeps whatever direction it already had.
    global::protocol.pDirection direction = default(global::protocol.pDirection);
    int num;
    // ReadFieldHeader returns 0 at the end of the message or sub-message, which ends the loop.
    while ((num = reader.ReadFieldHeader()) > 0)
      if (num != 1)
      {
        // Every branch creates the instance lazily before touching it, so a caller may pass null
        // and get a fresh object, or pass an existing object to merge into.
        if (instance == null)
          global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pGetPortalStatusAction(), reader);
        reader.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
      }
      else
      {
        if (instance == null)
          global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pGetPortalStatusAction(), reader);
        int value = reader.ReadInt32();
        // Only wire values 1 to 4 are accepted. Any other value, including 0, makes
        // ThrowEnumException throw, so the field is never set to an unlisted direction.
        switch (value)
        {
          case 1:
            direction = global::protocol.pDirection.DIRECTION_NORTH;
            break;
          case 2:
            direction = global::protocol.pDirection.DIRECTION_EAST;
            break;
          case 3:
            direction = global::protocol.pDirection.DIRECTION_SOUTH;
            break;
          case 4:
            direction = global::protocol.pDirection.DIRECTION_WEST;
            break;
          default:
            reader.ThrowEnumException(typeof (global::protocol.pDirection), value);
            break;
        }
        // If field 1 occurs more than once, each occurrence overwrites the last, so the final one
        // wins, as protobuf expects for scalar fields.
        instance.direction = direction;
      }
    // Covers a message with no fields at all: the result is a new default instance, never null.
    if (instance == null)
      global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pGetPortalStatusAction(), reader);
    return instance;
  }
  /// <summary>
  /// Writes a purchase receipt. Exact type matching rejects subclasses, because this serializer
  /// knows only the fields of this exact class.
  /// </summary>
  private static void Write(global::protocol.pGooglePlayPurchaseAction instance, ProtoBuf.ProtoWriter writer)
  {
    if ((object) ((object) instance).GetType() != (object) typeof (global::protocol.pGooglePlayPurchaseAction))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::protocol.pGooglePlayPurchaseAction), (object) ((object) instance).GetType());
    string receipt = instance.receipt;
    // A null receipt is left out entirely, and the reader then leaves the property untouched. An
    // empty string is still written, as a zero-length field.
    if (receipt != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(receipt, writer);
    }
    // Unknown fields captured during a read are written back after the known ones, so fields this
    // version does not understand reach the next hop unchanged.
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, writer);
  }

  /// <summary>
  /// Reads a purchase receipt. Field 1 is the receipt string; every other field goes to extension
  /// data.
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
          // A null result leaves the existing receipt unchanged rather than clearing it.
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
  /// Writes guest sign-in credentials. id is always written, even when it is 0, because it has no
  /// specified flag. auth_key and device_id are optional.
  /// </summary>
  private static void Write(global::protocol.pGuestLoginCredentials instance, ProtoBuf.ProtoWriter writer)
  {
    if ((object) ((object) instance).GetType() != (object) typeof (global::protocol.pGuestLoginCredentials))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::protocol.pGuestLoginCredentials), (object) ((object) instance).GetType());
    long id = instance.id;
    // Field 1 is a varint of the 64-bit id. Negative ids take ten bytes on the wire, because int64
    // varints are not zigzag encoded.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt64(id, writer);
    string authKey = instance.auth_key;
    if (authKey != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(authKey, writer);
    }
    // device_id is sent only when its specified flag is set and the value is non-null. Either
    // condition failing leaves field 3 off the wire.
    if (instance.device_idSpecified)
    {
      string deviceId = instance.device_id;
      if (deviceId != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(deviceId, writer);
      }
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, writer);
  }
  /// <summary>
  /// Reads guest sign-in credentials. Each field present overwrites the matching property; absent
  /// fields keep their prior values on a merged instance.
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
          // Read as a plain int64 varint, matching the writer's WriteInt64 on field 1. Changing
          // either side alone would garble negative ids.
          long int64 = reader.ReadInt64();
          instance.id = int64;
          continue;
        case 2:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pGuestLoginCredentials(), reader);
          string str1 = reader.ReadString();
          if (str1 == null)
            continue;
          instance.auth_key = str1;
          continue;
        // Receiving field 3 sets device_idSpecified even if the string is null, so a round trip
        // keeps a present-but-empty field present.
        case 3:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pGuestLoginCredentials(), reader);
          string str2 = reader.ReadString();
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
  /// Writes guest sign-up data. device_id is written whenever it is non-null. nickname also needs
  /// nicknameSpecified to be set.
  /// </summary>
  private static void Write(global::protocol.pGuestRegisterCredentials instance, ProtoBuf.ProtoWriter writer)
  {
    if ((object) ((object) instance).GetType() != (object) typeof (global::protocol.pGuestRegisterCredentials))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::protocol.pGuestRegisterCredentials), (object) ((object) instance).GetType());
    string deviceId = instance.device_id;
    if (deviceId != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(deviceId, writer);
    }
    // Without the specified flag, a non-null nickname is still left off the wire, and the receiver
    // then sees nicknameSpecified as false.
    if (instance.nicknameSpecified)
    {
      string nickname = instance.nickname;
      if (nickname != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(nickname, writer);
      }
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, writer);
  }
  /// <summary>
  /// Reads guest sign-up data; mirrors the writer's field numbers 1 and 2.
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
          if (str1 == null)
            continue;
          instance.device_id = str1;
          continue;
        case 2:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pGuestRegisterCredentials(), reader);
          string str2 = reader.ReadString();
          if (str2 != null)
            instance.nickname = str2;
          // The flag is set whenever field 2 is present, so the presence of the field is kept
          // separate from its value.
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
  /// Writes a hand gesture with an optional slot and held item. The gesture is always written as
  /// field 1, even at its default.
  /// </summary>
  private static void Write(global::protocol.pHandAction instance, ProtoBuf.ProtoWriter writer)
  {
    if ((object) ((object) instance).GetType() != (object) typeof (global::protocol.pHandAction))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::protocol.pHandAction), (object) ((object) instance).GetType());
    global::protocol.HandGesture gesture = instance.gesture;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    // Each enum member is mapped to an explicit wire number, so reordering or renumbering the C#
    // enum does not change the wire format. The writer's table must stay identical to the
    // reader's. For example, GESTURE_OK goes out as 9 and reads back as GESTURE_OK.
    switch (gesture)
    {
      case global::protocol.HandGesture.GESTURE_HORNS_OFF:
        global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
        break;
      case global::protocol.HandGesture.GESTURE_GRAB_FIST:
        global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
        break;
      case global::protocol.HandGesture.GESTURE_POINT_ONE:
        global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
        break;
      case global::protocol.HandGesture.GESTURE_HORNS_ON:
        global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
        break;
      case global::protocol.HandGesture.GESTURE_PRESENTATION:
        global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
        break;
      case global::protocol.HandGesture.GESTURE_FIVE:
        global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
        break;
      case global::protocol.HandGesture.GESTURE_TWO:
        global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
        break;
      case global::protocol.HandGesture.GESTURE_THREE:
        global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
        break;
      case global::protocol.HandGesture.GESTURE_FOUR:
        global::ProtoBuf.ProtoWriter.WriteInt32(8, writer);
        break;
      case global::protocol.HandGesture.GESTURE_OK:
        global::ProtoBuf.ProtoWriter.WriteInt32(9, writer);
        break;
      default:
        // A gesture value outside the listed members throws instead of writing an unknown number.
        // The field header has already been written, so the output buffer is left incomplete.
        global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object) gesture);
        break;
    }
    // item_slot is written only when its flag is set, so a slot of 0 can still be sent explicitly.
    if (instance.item_slotSpecified)
    {
      int itemSlot = instance.item_slot;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(itemSlot, writer);
    }
    global::protocol.pItem obj = instance.item;
    if (obj != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
      // The item is written as a length-delimited sub-message. StartSubItem and EndSubItem must
      // pair up around the nested write so the length prefix is correct.
      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) obj, writer);
      global::LorleTix.Write(obj, writer);
      global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, writer);
  }
  /// <summary>
  /// Reads a hand gesture. The gesture wire values 0 to 9 map one to one onto the table used by the
  /// writer.
  /// </summary>
  private static global::protocol.pHandAction Read(global::protocol.pHandAction instance, ProtoBuf.ProtoReader reader)
  {
    global::protocol.HandGesture handGesture = default(global::protocol.HandGesture);
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
      switch (num)
      {
        case 1:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pHandAction(), reader);
          // An out-of-range value such as 10 throws through ThrowEnumException, so an unlisted
          // gesture never reaches the instance.
          int value = reader.ReadInt32();
          switch (value)
          {
            case 0:
              handGesture = global::protocol.HandGesture.GESTURE_HORNS_OFF;
              break;
            case 1:
              handGesture = global::protocol.HandGesture.GESTURE_GRAB_FIST;
              break;
            case 2:
              handGesture = global::protocol.HandGesture.GESTURE_POINT_ONE;
              break;
            case 3:
              handGesture = global::protocol.HandGesture.GESTURE_HORNS_ON;
              break;
            case 4:
              handGesture = global::protocol.HandGesture.GESTURE_PRESENTATION;
              break;
            case 5:
              handGesture = global::protocol.HandGesture.GESTURE_FIVE;
              break;
            case 6:
              handGesture = global::protocol.HandGesture.GESTURE_TWO;
              break;
            case 7:
              handGesture = global::protocol.HandGesture.GESTURE_THREE;
              break;
            case 8:
              handGesture = global::protocol.HandGesture.GESTURE_FOUR;
              break;
            case 9:
              handGesture = global::protocol.HandGesture.GESTURE_OK;
              break;
            default:
              reader.ThrowEnumException(typeof (global::protocol.HandGesture), value);
              break;
          }
          instance.gesture = handGesture;
          continue;
        case 2:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pHandAction(), reader);
          int int32 = reader.ReadInt32();
          instance.item_slot = int32;
          // Receiving field 2 marks the slot as specified, including a value of 0, so writing it
          // again sends the slot back out.
          instance.item_slotSpecified = true;
          continue;
        case 3:
          if (instance == null)
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pHandAction(), reader);
          // The existing item is passed in so a repeated field 3 merges into it, in line with
          // protobuf sub-message merge rules, instead of replacing it.
          global::protocol.pItem pitem = instance.item;
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
          global::protocol.pItem obj = global::LorleTix.Read(pitem, reader);
          global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
          global::protocol.pItem item = obj;
          // A null result keeps the current item in place.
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
  /// Writes the error code sent when a hand action fails. The code is always written as field 1.
  /// </summary>
  private static void Write(global::protocol.pHandActionFailedEvent instance, ProtoBuf.ProtoWriter writer)
  {
    if ((object) ((object) instance).GetType() != (object) typeof (global::protocol.pHandActionFailedEvent))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::protocol.pHandActionFailedEvent), (object) ((object) instance).GetType());
    global::protocol.ActionError error_code = instance.error_code;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    // Wire numbers are explicit and skip 6, 41, 50 and 65, so no member maps to those. New members
    // must take fresh numbers, and a number must never be reused, or older peers will decode the
    // wrong error.
    switch (error_code)
    {
      case global::protocol.ActionError.ACTION_ERROR_ALREADY_RIDING_PORTAL:
        global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_MUST_BE_RIDING_PORTAL:
        global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_PORTAL_IN_TRANSIT:
        global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_INVALID_ITEM_SLOT:
        global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_NOT_READY_TO_TELEPORT:
        global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_ALREADY_DEPLOYING_THIS_ITEM:
        global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_ALREADY_HOLDING_ONE_OF_EVERY_ITEM:
        global::ProtoBuf.ProtoWriter.WriteInt32(8, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_NO_PROP_SPAWN_NEARBY:
        global::ProtoBuf.ProtoWriter.WriteInt32(9, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_CANT_DEPLOY_AGENT:
        global::ProtoBuf.ProtoWriter.WriteInt32(10, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_CANT_GRAB_AGENT:
        global::ProtoBuf.ProtoWriter.WriteInt32(11, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_MUST_BE_HOLDING_ITEM:
        global::ProtoBuf.ProtoWriter.WriteInt32(12, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_NEED_MORE_RESOURCES:
        global::ProtoBuf.ProtoWriter.WriteInt32(13, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_CANT_DROP_AGENT_WHILE_INJURED:
        global::ProtoBuf.ProtoWriter.WriteInt32(14, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_CAMERA_ALREADY_DEPLOYED:
        global::ProtoBuf.ProtoWriter.WriteInt32(15, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_NOT_YET_IMPLEMENTED:
        global::ProtoBuf.ProtoWriter.WriteInt32(16, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_MODEL_EDITOR_WORLD_STARTED:
        global::ProtoBuf.ProtoWriter.WriteInt32(17, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_CANT_GRAB_THAT_NOW:
        global::ProtoBuf.ProtoWriter.WriteInt32(18, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_DROP_ITEM_BEFORE_GRABBING:
        global::ProtoBuf.ProtoWriter.WriteInt32(19, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_PLAYER_IS_BUSY:
        global::ProtoBuf.ProtoWriter.WriteInt32(20, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_NOT_ALLOWED_IN_BATTLE:
        global::ProtoBuf.ProtoWriter.WriteInt32(21, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_TOO_MANY_ITEMS:
        global::ProtoBuf.ProtoWriter.WriteInt32(22, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_INVALID_POSITION:
        global::ProtoBuf.ProtoWriter.WriteInt32(23, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_USER_DATA_MISSING:
        global::ProtoBuf.ProtoWriter.WriteInt32(24, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_USER_CANCELLED:
        global::ProtoBuf.ProtoWriter.WriteInt32(25, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_DATABASE_LOCKED:
        global::ProtoBuf.ProtoWriter.WriteInt32(26, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_TOO_MANY_EXTERNAL_REQUESTS:
        global::ProtoBuf.ProtoWriter.WriteInt32(27, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_CANCELLED:
        global::ProtoBuf.ProtoWriter.WriteInt32(28, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_UPGRADE_TO_INTERACT:
        global::ProtoBuf.ProtoWriter.WriteInt32(29, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_UNKNOWN_USERNAME:
        global::ProtoBuf.ProtoWriter.WriteInt32(30, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_NOT_VISITABLE:
        global::ProtoBuf.ProtoWriter.WriteInt32(31, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_NONTRIVIAL_USERNAME:
        global::ProtoBuf.ProtoWriter.WriteInt32(32, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_INVALID_CONFIRMATION:
        global::ProtoBuf.ProtoWriter.WriteInt32(33, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_INVALID_BOUNDS:
        global::ProtoBuf.ProtoWriter.WriteInt32(34, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_NOT_ALLOWED_IN_LOCKDOWN:
        global::ProtoBuf.ProtoWriter.WriteInt32(35, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_INVALID_PORTAL_DIRECTION:
        global::ProtoBuf.ProtoWriter.WriteInt32(36, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_ITEM_QUANTITY_LIMIT:
        global::ProtoBuf.ProtoWriter.WriteInt32(37, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_TOO_MANY_TOTAL_ITEMS:
        global::ProtoBuf.ProtoWriter.WriteInt32(38, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_TOO_MANY_ITEMS_IN_AREA:
        global::ProtoBuf.ProtoWriter.WriteInt32(39, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_INVALID_JUMPSUIT_COLOR:
        global::ProtoBuf.ProtoWriter.WriteInt32(40, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_NOT_ARMED_IN_SPAWN_MODE:
        global::ProtoBuf.ProtoWriter.WriteInt32(42, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_STATUE_NOT_CREATED:
        global::ProtoBuf.ProtoWriter.WriteInt32(43, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_DISPLAY_OCCUPIED:
        global::ProtoBuf.ProtoWriter.WriteInt32(44, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_VIBE_SUGGEST_FAILED:
        global::ProtoBuf.ProtoWriter.WriteInt32(45, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_VIBE_SUGGEST_NOT_ALLOWED:
        global::ProtoBuf.ProtoWriter.WriteInt32(46, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_PORTAL_IN_PROGRESS:
        global::ProtoBuf.ProtoWriter.WriteInt32(47, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_FAILED_MONEY_TEST:
        global::ProtoBuf.ProtoWriter.WriteInt32(48, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_INVALID_MONEY_PRICE:
        global::ProtoBuf.ProtoWriter.WriteInt32(49, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_TOO_MANY_ARMED_CAMERAS:
        global::ProtoBuf.ProtoWriter.WriteInt32(51, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_BAND_MATERIAL_NOT_FOUND:
        global::ProtoBuf.ProtoWriter.WriteInt32(52, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_PROP_MAKER_TOO_LARGE:
        global::ProtoBuf.ProtoWriter.WriteInt32(53, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_RELATIONSHIP_INFO_MISSING:
        global::ProtoBuf.ProtoWriter.WriteInt32(54, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_INVALID_PROP_MAKER_TYPE:
        global::ProtoBuf.ProtoWriter.WriteInt32(55, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_AUTH_TOKEN_CHECK_FAILED:
        global::ProtoBuf.ProtoWriter.WriteInt32(56, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_AUTH_TOKEN_MISSING:
        global::ProtoBuf.ProtoWriter.WriteInt32(57, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_INVALID_DEPLOY_POSITION:
        global::ProtoBuf.ProtoWriter.WriteInt32(58, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_INVALID_MODEL_URL:
        global::ProtoBuf.ProtoWriter.WriteInt32(59, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_INVALID_IMAGE_URL:
        global::ProtoBuf.ProtoWriter.WriteInt32(60, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_ITEM_MODEL_TOO_HEAVY:
        global::ProtoBuf.ProtoWriter.WriteInt32(61, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_INVALID_SIGN_JSON:
        global::ProtoBuf.ProtoWriter.WriteInt32(62, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_ITEM_BLOCKED_BY_DOWNLOAD_SANDBOX:
        global::ProtoBuf.ProtoWriter.WriteInt32(63, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_DELETED_MODEL_SCENE_ITEM:
        global::ProtoBuf.ProtoWriter.WriteInt32(64, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_INVALID_WEBFEED_URL:
        global::ProtoBuf.ProtoWriter.WriteInt32(66, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_NOT_ALLOWED_IN_STEALTH:
        global::ProtoBuf.ProtoWriter.WriteInt32(67, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_CANT_DEPLOY_FLOOR_AGENT:
        global::ProtoBuf.ProtoWriter.WriteInt32(68, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_NPC_ID_CONFLICT:
        global::ProtoBuf.ProtoWriter.WriteInt32(69, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_INVALID_NPC_ID:
        global::ProtoBuf.ProtoWriter.WriteInt32(70, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_ARRAY_SIZE_TOO_LARGE:
        global::ProtoBuf.ProtoWriter.WriteInt32(71, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_PROP_PREVENTS_OTHER_PROPS_MODIFYING:
        global::ProtoBuf.ProtoWriter.WriteInt32(72, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_ASSET_AT_OR_ABOVE_DEPLOYMENT_CAP:
        global::ProtoBuf.ProtoWriter.WriteInt32(73, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_CANT_INTERACT_WITH_WHILE_RIDING_PORTAL:
        global::ProtoBuf.ProtoWriter.WriteInt32(74, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_CANT_INTERACT_WHILE_RIDING_PORTAL:
        global::ProtoBuf.ProtoWriter.WriteInt32(75, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_CANT_OFFER_WITH_OTHER_PLAYERS_RIDING_PORTAL:
        global::ProtoBuf.ProtoWriter.WriteInt32(76, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_CANT_OFFER_WITH_PORTAL_BEING_RIDDEN:
        global::ProtoBuf.ProtoWriter.WriteInt32(77, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_CANT_OFFER_ITEM_WITH_PORTAL_DIRECTION:
        global::ProtoBuf.ProtoWriter.WriteInt32(78, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_CANT_HOLD_FLOOR_HITTING_ITEM:
        global::ProtoBuf.ProtoWriter.WriteInt32(79, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_INNAPROPRIATE_IMAGE_UPLOAD:
        global::ProtoBuf.ProtoWriter.WriteInt32(80, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_IMAGE_UPLOAD_FAILED:
        global::ProtoBuf.ProtoWriter.WriteInt32(81, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_VIDEO_UPLOAD_FAILED:
        global::ProtoBuf.ProtoWriter.WriteInt32(82, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_MESSAGE_BOARD_INVALID_USER:
        global::ProtoBuf.ProtoWriter.WriteInt32(83, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_MESSAGE_BOARD_ALREADY_OPEN:
        global::ProtoBuf.ProtoWriter.WriteInt32(84, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_MESSAGE_BOARD_INVALID_TEXT:
        global::ProtoBuf.ProtoWriter.WriteInt32(85, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_MESSAGE_BOARD_FAILED_TO_OPEN:
        global::ProtoBuf.ProtoWriter.WriteInt32(86, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_MESSAGE_BOARD_UNKOWN:
        global::ProtoBuf.ProtoWriter.WriteInt32(87, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_MESSAGE_BOARD_NOT_OPEN:
        global::ProtoBuf.ProtoWriter.WriteInt32(88, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_MESSAGE_BOARD_ALREADY_CLOSED:
        global::ProtoBuf.ProtoWriter.WriteInt32(89, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_MESSAGE_BOARD_PENDING_CLOSE:
        global::ProtoBuf.ProtoWriter.WriteInt32(90, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_MESSAGE_BOARD_FAILED_TO_CLOSE:
        global::ProtoBuf.ProtoWriter.WriteInt32(91, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_CANT_CLONE_ACTIVE_BOARD:
        global::ProtoBuf.ProtoWriter.WriteInt32(92, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_TOO_MANY_MESSAGE_BOARD_ASSETS:
        global::ProtoBuf.ProtoWriter.WriteInt32(93, writer);
        break;
      case global::protocol.ActionError.ACTION_ERROR_CANT_USE_MATERIAL:
        global::ProtoBuf.ProtoWriter.WriteInt32(94, writer);
        break;
      default:
        // An error value with no listed mapping throws here after the field header is written, so
        // the whole message must be thrown away.
        global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object) error_code);
        break;
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, writer);
  }
}
