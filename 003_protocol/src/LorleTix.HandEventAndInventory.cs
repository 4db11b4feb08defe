public sealed partial class LorleTix : global::ProtoBuf.Meta.TypeModel {

  /// <summary>
  /// Reads a pHandActionFailedEvent by looping over field headers until ReadFieldHeader returns 0,
  /// which marks the end of the message or sub-item. The object is created on first need, and a
  /// message with no fields still produces an instance, so the method never returns null.
  /// </summary>
  private static global::protocol.pHandActionFailedEvent Read(global::protocol.pHandActionFailedEvent instance, global::ProtoBuf.ProtoReader source) {
    global::protocol.ActionError selectedError = default;
    int fieldNumber;
    // A field that appears more than once is handled again on each pass, so for the scalar field 1
    // the last value read wins.
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch(fieldNumber) {
        case 1:
          if (instance == null) {
            instance = new global::protocol.pHandActionFailedEvent();
            // NoteObject registers the newly created object with the reader; it runs once, right
            // after creation, in every branch that may be first to create it.
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          int raw = source.ReadInt32();
          // Only these ActionError numbers are accepted: 1–5, 7–40, 42–49, 51–64 and 66–94. For
          // example, raw 40 passes the second range, while 6, 41, 50, 65, 0 and anything above 94
          // fall through to ThrowEnumException.
          if ((raw >= 1 && raw <= 5) || (raw >= 7 && raw <= 40) || (raw >= 42 && raw <= 49) || (raw >= 51 && raw <= 64) || (raw >= 66 && raw <= 94)) {
            selectedError = (global::protocol.ActionError)raw;
          } else {
            source.ThrowEnumException(typeof(global::protocol.ActionError), raw);
          }
          // selectedError is declared outside the loop and is assigned only in the accepted
          // branch.
          instance.error_code = selectedError;
          break;
        default:
          if (instance == null) {
            instance = new global::protocol.pHandActionFailedEvent();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          // Field numbers this reader does not know are kept as extension data on the instance, so
          // the type's Write methods can emit them again through AppendExtensionData.
          source.AppendExtensionData(instance);
          break;
      }
    }
    // An empty message, or one at the end of the stream, still yields a default object here.
    if (instance == null) {
      instance = new global::protocol.pHandActionFailedEvent();
      global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }

  /// <summary>
  /// Writes a pHandEvent as fields 1 (user_id), 2 (gesture) and, when an item is present, 4 (item).
  /// Unknown fields kept from an earlier read are appended last.
  /// </summary>
  private static void Write(global::protocol.pHandEvent instance, global::ProtoBuf.ProtoWriter dest) {
	  // The exact type check rejects subclasses, because this writer only knows the fields of
	  // pHandEvent itself.
	  if (instance.GetType() != typeof(global::protocol.pHandEvent)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pHandEvent), instance.GetType()); }
      long user_key = instance.user_id;
      // Field 1 is written on every call, even when user_id is 0, as a varint.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt64(user_key, dest);
      global::protocol.HandGesture gesture = instance.gesture;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      int gesture__value = (int)gesture;
      // Gestures must lie in 0–9. A value such as 10 goes to ThrowEnumException instead of being
      // written, which matches the range the Read method below accepts.
      if (gesture__value >= 0 && gesture__value <= 9) {
        global::ProtoBuf.ProtoWriter.WriteInt32(gesture__value, dest);
      } else {
        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, gesture);
      }
      // A null item is left out entirely, so the reader leaves instance.item unchanged.
      global::protocol.pItem item = instance.item;
      if (item != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
        // WireType.String is the length-delimited wire type. StartSubItem and EndSubItem frame the
        // nested pItem so its length prefix is correct, and the two calls must pair around the
        // nested Write.
        global::ProtoBuf.SubItemToken length = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
        // The overload is chosen by static type, so this calls the pItem writer defined further
        // down in this class.
        Write(item, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(length, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads a pHandEvent, accepting fields 1, 2 and 4 and keeping any other field as extension data.
  /// </summary>
  private static global::protocol.pHandEvent Read(global::protocol.pHandEvent instance, global::ProtoBuf.ProtoReader source) {
    global::protocol.HandGesture gesture = default;
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1:
          if (instance == null) {
            instance = new global::protocol.pHandEvent();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          long user_key = source.ReadInt64();
          instance.user_id = user_key;
          break;
        case 2:
          if (instance == null) {
            instance = new global::protocol.pHandEvent();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          int raw = source.ReadInt32();
          // The accepted range 0–9 is the same one the writer enforces, so anything Write emits
          // can be read back.
          if (raw >= 0 && raw <= 9) {
            gesture = (global::protocol.HandGesture)raw;
          } else {
            source.ThrowEnumException(typeof(global::protocol.HandGesture), raw);
          }
          instance.gesture = gesture;
          break;
        case 4:
          if (instance == null) {
            instance = new global::protocol.pHandEvent();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          // The current item is handed to the pItem reader. That reader only creates an object
          // when given null, so a repeated field 4 fills in the same pItem and leaves fields it
          // does not see untouched.
          global::protocol.pItem item = instance.item;
          // StartSubItem limits the nested Read to the length-prefixed bytes of this field;
          // EndSubItem must follow to restore the outer limit.
          global::ProtoBuf.SubItemToken length = global::ProtoBuf.ProtoReader.StartSubItem(source);
          global::protocol.pItem pitem = Read(item, source);
          global::ProtoBuf.ProtoReader.EndSubItem(length, source);
          {
            global::protocol.pItem _ = pitem;
            if (_ != null) instance.item = _;
          } break;
        default:
          if (instance == null) {
            instance = new global::protocol.pHandEvent();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          source.AppendExtensionData(instance);
          break;
      }
    }
    if (instance == null) {
      instance = new global::protocol.pHandEvent();
      global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }

  /// <summary>
  /// Writes a pHitEntityAction: entity_id is always field 1, and chunk_position goes in field 2
  /// only when it is non-null, framed as a length-delimited sub-message.
  /// </summary>
  private static void Write(global::protocol.pHitEntityAction instance, global::ProtoBuf.ProtoWriter dest) {
	  if (instance.GetType() != typeof(global::protocol.pHitEntityAction)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pHitEntityAction), instance.GetType()); }
      long entity_id__key = instance.entity_id;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt64(entity_id__key, dest);
      global::protocol.pChunkPosition chunk__position = instance.chunk_position;
      if (chunk__position != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken length = global::ProtoBuf.ProtoWriter.StartSubItem(chunk__position, dest);
        Write(chunk__position, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(length, dest);
      }
      // Extension data is appended after the known fields, so unknown fields from a previous read
      // are sent along unchanged.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads a pHitEntityAction. The existing chunk_position is passed to the nested reader, and its
  /// result replaces the property only when it is non-null.
  /// </summary>
  private static global::protocol.pHitEntityAction Read(global::protocol.pHitEntityAction instance, global::ProtoBuf.ProtoReader source) {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1:
          if (instance == null) {
            instance = new global::protocol.pHitEntityAction();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          long entity_id__key = source.ReadInt64();
          instance.entity_id = entity_id__key;
          break;
        case 2:
          if (instance == null) {
            instance = new global::protocol.pHitEntityAction();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          global::protocol.pChunkPosition chunk__position = instance.chunk_position;
          global::ProtoBuf.SubItemToken length = global::ProtoBuf.ProtoReader.StartSubItem(source);
          global::protocol.pChunkPosition pchunk__position = Read(chunk__position, source);
          global::ProtoBuf.ProtoReader.EndSubItem(length, source);
          {
            global::protocol.pChunkPosition _ = pchunk__position;
            if (_ != null) instance.chunk_position = _;
          } break;
        default:
          if (instance == null) {
            instance = new global::protocol.pHitEntityAction();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          source.AppendExtensionData(instance);
          break;
      }
    }
    if (instance == null) {
      instance = new global::protocol.pHitEntityAction();
      global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }

  /// <summary>
  /// Writes each item stack as its own field-1 entry with its own header and length prefix. A null
  /// or empty list writes nothing, so the reader sees no field 1 at all.
  /// </summary>
  private static void Write(global::protocol.pInventory instance, global::ProtoBuf.ProtoWriter dest) {
	  if (instance.GetType() != typeof(global::protocol.pInventory)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pInventory), instance.GetType()); }
      global::System.Collections.Generic.List<global::protocol.pItemStack> item__stacks = instance.item_stacks;
      if (item__stacks != null) {
        foreach (global::protocol.pItemStack item__stack in item__stacks) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.SubItemToken length = global::ProtoBuf.ProtoWriter.StartSubItem(item__stack, dest);
          Write(item__stack, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(length, dest);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads a pInventory, collecting every field-1 entry as a separate pItemStack.
  /// </summary>
  private static global::protocol.pInventory Read(global::protocol.pInventory instance, global::ProtoBuf.ProtoReader source) {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1:
          if (instance == null) {
            instance = new global::protocol.pInventory();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          global::System.Collections.Generic.List<global::protocol.pItemStack> item__stacks = instance.item_stacks;
          if (item__stacks == null) item__stacks = new global::System.Collections.Generic.List<global::protocol.pItemStack>();
          // Remembers the current field number so that TryReadFieldHeader can take in a run of
          // consecutive entries of the same field within one pass.
          int args_ctx = source.FieldNumber;
          do {
            global::ProtoBuf.SubItemToken length = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // Null is passed so each element is read into a fresh object instead of being merged
            // into an earlier one.
            global::protocol.pItemStack item__stack = Read((global::protocol.pItemStack)null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(length, source);
            item__stacks.Add(item__stack);
          } while (source.TryReadFieldHeader(args_ctx));
          break;
        default:
          if (instance == null) {
            instance = new global::protocol.pInventory();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          source.AppendExtensionData(instance);
          break;
      }
    }
    if (instance == null) {
      instance = new global::protocol.pInventory();
      global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }

  /// <summary>
  /// Writes a pInventoryUpdatedEvent: slots as repeated field 1, stacks as repeated field 2, and
  /// breaking_happened as field 3 only when it is marked as specified.
  /// </summary>
  private static void Write(global::protocol.pInventoryUpdatedEvent instance, global::ProtoBuf.ProtoWriter dest) {
	  if (instance.GetType() != typeof(global::protocol.pInventoryUpdatedEvent)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pInventoryUpdatedEvent), instance.GetType()); }
      global::System.Collections.Generic.List<int> slot = instance.slot;
      if (slot != null) {
        // Slots are written unpacked, one header per value. For example, slots [3, 7] produce two
        // field-1 varints, 3 and then 7.
        foreach (int slot__item in slot) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt32(slot__item, dest);
        }
      }
      global::System.Collections.Generic.List<global::protocol.pItemStack> item__stack = instance.item_stack;
      if (item__stack != null) {
        foreach (global::protocol.pItemStack item__stack__item in item__stack) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.SubItemToken length = global::ProtoBuf.ProtoWriter.StartSubItem(item__stack__item, dest);
          Write(item__stack__item, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(length, dest);
        }
      }
      // The Specified flag lets an explicit false be sent while an unset value is left out;
      // without the check, false and absent could not be told apart.
      if (instance.breaking_happenedSpecified) {
        bool breaking_happened__key = instance.breaking_happened;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(breaking_happened__key, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads a pInventoryUpdatedEvent. Field 1 is accepted in both the packed and the unpacked
  /// encoding.
  /// </summary>
  private static global::protocol.pInventoryUpdatedEvent Read(global::protocol.pInventoryUpdatedEvent instance, global::ProtoBuf.ProtoReader source) {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1:
          if (instance == null) {
            instance = new global::protocol.pInventoryUpdatedEvent();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          global::System.Collections.Generic.List<int> slot = instance.slot;
          if (slot == null) slot = new global::System.Collections.Generic.List<int>();
          // A length-delimited header on field 1 means packed int32 values. Any other wire type is
          // read as a single varint entry.
          global::ProtoBuf.WireType wire__type = source.WireType;
          if (wire__type == global::ProtoBuf.WireType.String) {
            // In the packed branch, HasSubValue keeps reading varints until the sub-item's length
            // is used up. For example, a 2-byte payload of 03 07 adds 3 and 7.
            global::ProtoBuf.SubItemToken length = global::ProtoBuf.ProtoReader.StartSubItem(source);
            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) slot.Add(source.ReadInt32());
            global::ProtoBuf.ProtoReader.EndSubItem(length, source);
          } else {
            // In the unpacked branch, consecutive field-1 entries are read in one pass, in the
            // same way as the item stacks below.
            int args_ctx = source.FieldNumber;
            do { slot.Add(source.ReadInt32()); } while (source.TryReadFieldHeader(args_ctx));
          }
          break;
        case 2:
          if (instance == null) {
            instance = new global::protocol.pInventoryUpdatedEvent();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          global::System.Collections.Generic.List<global::protocol.pItemStack> item__stack = instance.item_stack;
          if (item__stack == null) item__stack = new global::System.Collections.Generic.List<global::protocol.pItemStack>();
          int stack_ctx = source.FieldNumber;
          do {
            global::ProtoBuf.SubItemToken length = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // Each stack gets a fresh object because null is passed, so elements are not merged
            // together.
            global::protocol.pItemStack item__stack__item = Read((global::protocol.pItemStack)null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(length, source);
            item__stack.Add(item__stack__item);
          } while (source.TryReadFieldHeader(stack_ctx));
          break;
        case 3:
          if (instance == null) {
            instance = new global::protocol.pInventoryUpdatedEvent();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          bool breaking_happened__key = source.ReadBoolean();
          instance.breaking_happened = breaking_happened__key;
          // Marks the field as present so that a later Write sends field 3 again, even when the
          // value read was false.
          instance.breaking_happenedSpecified = true;
          break;
        default:
          if (instance == null) {
            instance = new global::protocol.pInventoryUpdatedEvent();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          source.AppendExtensionData(instance);
          break;
      }
    }
    if (instance == null) {
      instance = new global::protocol.pInventoryUpdatedEvent();
      global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }

  /// <summary>
  /// Writes a pItem: type is always field 1, and metadata is written as field 2 only when
  /// metadataSpecified is set.
  /// </summary>
  private static void Write(global::protocol.pItem instance, global::ProtoBuf.ProtoWriter dest) {
	  if (instance.GetType() != typeof(global::protocol.pItem)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pItem), instance.GetType()); }
      int type__key = instance.type;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(type__key, dest);
      if (instance.metadataSpecified) {
        int metadata__key = instance.metadata;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(metadata__key, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads a pItem. When a non-null instance is passed in, as the hand-event and stack readers do,
  /// fields missing from the stream keep their earlier values instead of being reset.
  /// </summary>
  private static global::protocol.pItem Read(global::protocol.pItem instance, global::ProtoBuf.ProtoReader source) {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1:
          if (instance == null) {
            instance = new global::protocol.pItem();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          int type__key = source.ReadInt32();
          instance.type = type__key;
          break;
        case 2:
          if (instance == null) {
            instance = new global::protocol.pItem();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          int metadata__key = source.ReadInt32();
          instance.metadata = metadata__key;
          // Setting metadataSpecified here makes a later Write send metadata again, even when its
          // value is 0.
          instance.metadataSpecified = true;
          break;
        default:
          if (instance == null) {
            instance = new global::protocol.pItem();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          source.AppendExtensionData(instance);
          break;
      }
    }
    if (instance == null) {
      instance = new global::protocol.pItem();
      global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }

  /// <summary>
  /// Writes a pItemEntity, whose only known field is item_stack in field 1. A null stack is
  /// omitted.
  /// </summary>
  private static void Write(global::protocol.pItemEntity instance, global::ProtoBuf.ProtoWriter dest) {
	  if (instance.GetType() != typeof(global::protocol.pItemEntity)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pItemEntity), instance.GetType()); }
      global::protocol.pItemStack item__stack = instance.item_stack;
      if (item__stack != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken length = global::ProtoBuf.ProtoWriter.StartSubItem(item__stack, dest);
        Write(item__stack, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(length, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads a pItemEntity. The existing item_stack is passed to the nested reader, and the result is
  /// stored only when it is non-null.
  /// </summary>
  private static global::protocol.pItemEntity Read(global::protocol.pItemEntity instance, global::ProtoBuf.ProtoReader source) {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1:
          if (instance == null) {
            instance = new global::protocol.pItemEntity();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          global::protocol.pItemStack item__stack = instance.item_stack;
          global::ProtoBuf.SubItemToken length = global::ProtoBuf.ProtoReader.StartSubItem(source);
          global::protocol.pItemStack pitem__stack = Read(item__stack, source);
          global::ProtoBuf.ProtoReader.EndSubItem(length, source);
          {
            global::protocol.pItemStack _ = pitem__stack;
            if (_ != null) instance.item_stack = _;
          } break;
        default:
          if (instance == null) {
            instance = new global::protocol.pItemEntity();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          }
          source.AppendExtensionData(instance);
          break;
      }
    }
    if (instance == null) {
      instance = new global::protocol.pItemEntity();
      global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }

  /// <summary>
  /// Writes a pItemStack: size is always field 1, even when it is 0, and a non-null item follows as
  /// the length-delimited field 2 through the pItem writer above.
  /// </summary>
  private static void Write(global::protocol.pItemStack instance, global::ProtoBuf.ProtoWriter dest) {
	  if (instance.GetType() != typeof(global::protocol.pItemStack)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pItemStack), instance.GetType()); }
      int size__key = instance.size;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(size__key, dest);
      global::protocol.pItem item = instance.item;
      if (item != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken length = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
        Write(item, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(length, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
}
