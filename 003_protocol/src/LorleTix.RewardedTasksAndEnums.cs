/*
 * Converts protocol messages to and from the protobuf wire format, using hand-written readers and
 * writers placed on the LorleTix TypeModel partial class. Each Read loops over field headers until
 * the reader reports the end of the current message. It creates the target object only when
 * needed, fills each recognised field, and keeps unrecognised fields as extension data. Nested
 * messages are read or written between a StartSubItem/EndSubItem pair, so each side knows where
 * the length-prefixed child ends. Enum members are mapped to fixed wire numbers in both
 * directions, and an unmapped value throws.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using protocol;
public sealed partial class LorleTix : TypeModel {
    /// <summary>
    /// Reads a dPlayerDetails message, merging into the given instance when one is passed and
    /// otherwise creating one when the first field arrives. Fields 1, 3, 4, 8 and 9 are int32
    /// varints, 5, 6 and 10 are doubles, 2 and 13 are nested inventories, 11 is nested status
    /// effects, and 7 is a repeated int list. Any other field number, including 12, goes to
    /// extension data.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private static global::protocol.dPlayerDetails Read(global::protocol.dPlayerDetails instance, global::ProtoBuf.ProtoReader source) {
        int num;
        // ReadFieldHeader returns the field number, or 0 at the end of the message or sub-item,
        // which ends the loop; the header's wire type stays on source for the branch to inspect.
        while((num = source.ReadFieldHeader()) > 0) {
            int obj;
            if(num == 1) {
                // The object is created only once a field arrives, so a caller-supplied instance
                // is reused; NoteObject registers the new object with the reader for
                // protobuf-net's reference tracking.
                if((object) instance == null) { instance = new global::protocol.dPlayerDetails(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                obj = source.ReadInt32();
                instance.hand_slot = obj;
                // The flag records presence, so a received hand slot of 0 stays distinguishable
                // from a field that never arrived; every scalar branch below pairs its value with
                // its Specified flag the same way.
                instance.hand_slotSpecified = true;
            }
            else if(num == 2) {
                if((object) instance == null) { instance = new global::protocol.dPlayerDetails(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                // StartSubItem limits the reader to the nested inventory's bytes, so the inner
                // Read stops at its end instead of consuming the rest of the player message;
                // EndSubItem restores the outer limit.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                // Passing the current inventory lets a second occurrence of field 2 merge into the
                // existing object.
                global::protocol.pInventory value = Read(instance.inventory, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                // The stored inventory is replaced only when the nested reader hands back an
                // object.
                if((object) value != null) instance.inventory = value;
            }
            else if(num == 3) {
                if((object) instance == null) { instance = new global::protocol.dPlayerDetails(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                obj = source.ReadInt32();
                instance.health = obj;
                instance.healthSpecified = true;
            }
            else if(num == 4) {
                if((object) instance == null) { instance = new global::protocol.dPlayerDetails(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                obj = source.ReadInt32();
                instance.food_points = obj;
                instance.food_pointsSpecified = true;
            }
            else if(num == 5) {
                if((object) instance == null) { instance = new global::protocol.dPlayerDetails(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                double num2;
                // ReadDouble reads the 64-bit fixed-width encoding that protobuf uses for doubles.
                num2 = source.ReadDouble();
                instance.saturation = num2;
                instance.saturationSpecified = true;
            }
            else if(num == 6) {
                if((object) instance == null) { instance = new global::protocol.dPlayerDetails(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                double num2;
                num2 = source.ReadDouble();
                instance.exhaustion = num2;
                instance.exhaustionSpecified = true;
            }
            else if(num == 7) {
                if((object) instance == null) { instance = new global::protocol.dPlayerDetails(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                // When the instance already holds a hotbar, new values are appended to it, so a
                // later occurrence of field 7 extends the list.
                List<int> list = instance.hotbar;
                if(list == null) {
                    list = new List<int>();
                }
                // Both repeated encodings are accepted: a length-delimited packed block of
                // varints, or one varint per field header. For example, a packed block holding 3,
                // 0 and 9 adds three entries in this single branch.
                if(source.WireType == WireType.String) {
                    global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    while(global::ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, source)) list.Add(source.ReadInt32());
                    global::ProtoBuf.ProtoReader.EndSubItem(token1, source);
                }
                else {
                    // In the unpacked form the first value's header is already consumed.
                    // TryReadFieldHeader consumes the next header only if it has the same field
                    // number, so a run of field-7 entries is read here and any other field is left
                    // for the outer loop.
                    int fieldNumber = source.FieldNumber;
                    do list.Add(source.ReadInt32()); while(source.TryReadFieldHeader(fieldNumber));
                }
            }
            else if(num == 8) {
                if((object) instance == null) { instance = new global::protocol.dPlayerDetails(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                obj = source.ReadInt32();
                instance.burnTicksLeft = obj;
                instance.burnTicksLeftSpecified = true;
            }
            else if(num == 9) {
                if((object) instance == null) { instance = new global::protocol.dPlayerDetails(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                obj = source.ReadInt32();
                instance.oxygenTicksLeft = obj;
                instance.oxygenTicksLeftSpecified = true;
            }
            else if(num == 10) {
                if((object) instance == null) { instance = new global::protocol.dPlayerDetails(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                double num2;
                num2 = source.ReadDouble();
                instance.absorption = num2;
                instance.absorptionSpecified = true;
            }
            else if(num == 11) {
                if((object) instance == null) { instance = new global::protocol.dPlayerDetails(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::protocol.pStatusEffects value2 = Read(instance.status_effects, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token4, source);
                if((object) value2 != null) instance.status_effects = value2;
            }
            else if(num == 13) {
                if((object) instance == null) { instance = new global::protocol.dPlayerDetails(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                global::protocol.pInventory value3 = Read(instance.private_chest, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token5, source);
                // The private chest uses the same inventory reader and merge rule as field 2.
                if((object) value3 != null) instance.private_chest = value3;
            }
            else {
                if((object) instance == null) { instance = new global::protocol.dPlayerDetails(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                // AppendExtensionData stores the unrecognised field's raw data on the instance,
                // where a writer's AppendExtensionData call can emit it again.
                source.AppendExtensionData(instance);
            }
        }
        // A message with no fields never enters the loop, so an instance is created here; the
        // method returns an object even when no fields were present and none was passed in.
        if((object) instance == null) {
            instance = new global::protocol.dPlayerDetails();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a dRewardedTask: field 1 always, fields 2 and 3 only when their Specified flags are
    /// set, then any stored extension data.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private static void Write(global::protocol.dRewardedTask instance, global::ProtoBuf.ProtoWriter dest) {
        // Only the exact type is accepted; a derived-type instance throws, because this method
        // writes only the base fields.
        if(instance.GetType() != typeof(global::protocol.dRewardedTask)) TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.dRewardedTask), instance.GetType());
        {
            global::protocol.pPayableTaskType val = instance.type;
            // The type field has no Specified check, so it is always written with whatever enum
            // value it currently holds.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            switch(val) {
                // Members map to wire numbers 1 through 11 in this order; for example
                // TWITTER_FOLLOW is written as 3 and the reader maps 3 back to TWITTER_FOLLOW.
                // Both switches must be changed together.
                case global::protocol.pPayableTaskType.SPONSORED_VIDEO:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case global::protocol.pPayableTaskType.TWITTER_POST:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case global::protocol.pPayableTaskType.TWITTER_FOLLOW:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                case global::protocol.pPayableTaskType.FACEBOOK_POST:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                case global::protocol.pPayableTaskType.FACEBOOK_LIKE:
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    break;
                case global::protocol.pPayableTaskType.YOUTUBE:
                    global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                    break;
                case global::protocol.pPayableTaskType.COMMUNITY:
                    global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                    break;
                case global::protocol.pPayableTaskType.GOOGLE_PLUS:
                    global::ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                    break;
                case global::protocol.pPayableTaskType.UNKNOWN_PAYABLE_TASK1:
                    global::ProtoBuf.ProtoWriter.WriteInt32(9, dest);
                    break;
                case global::protocol.pPayableTaskType.UNKNOWN_PAYABLE_TASK2:
                    global::ProtoBuf.ProtoWriter.WriteInt32(10, dest);
                    break;
                case global::protocol.pPayableTaskType.UNKNOWN_PAYABLE_TASK3:
                    global::ProtoBuf.ProtoWriter.WriteInt32(11, dest);
                    break;
                default:
                    // A value outside the eleven listed members, such as a cast integer, throws
                    // instead of being written.
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                    break;
            }
        }
        if(instance.lastDoneAtSpecified) {
            // lastDoneAt goes out as a varint-encoded int64 under field 2.
            long num = instance.lastDoneAt;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(num, dest);
        }
        if(instance.dailyDoneCountSpecified) {
            int num = instance.dailyDoneCount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        // Stored unknown fields are appended after the known ones, so they survive a
        // read-then-write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a dRewardedTask with the same creation and extension-data handling as the player
    /// reader. The type is translated from its wire number, and lastDoneAt and dailyDoneCount set
    /// their Specified flags when they arrive.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private static global::protocol.dRewardedTask Read(global::protocol.dRewardedTask instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            if(num == 1) {
                if((object) instance == null) { instance = new global::protocol.dRewardedTask(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                int value = source.ReadInt32();
                // The wire number is checked against the eleven known values: 6 becomes YOUTUBE,
                // while 0 or 12 throws through ThrowEnumException, which aborts the whole read.
                switch(value) {
                    case 1:
                        instance.type = global::protocol.pPayableTaskType.SPONSORED_VIDEO;
                        break;
                    case 2:
                        instance.type = global::protocol.pPayableTaskType.TWITTER_POST;
                        break;
                    case 3:
                        instance.type = global::protocol.pPayableTaskType.TWITTER_FOLLOW;
                        break;
                    case 4:
                        instance.type = global::protocol.pPayableTaskType.FACEBOOK_POST;
                        break;
                    case 5:
                        instance.type = global::protocol.pPayableTaskType.FACEBOOK_LIKE;
                        break;
                    case 6:
                        instance.type = global::protocol.pPayableTaskType.YOUTUBE;
                        break;
                    case 7:
                        instance.type = global::protocol.pPayableTaskType.COMMUNITY;
                        break;
                    case 8:
                        instance.type = global::protocol.pPayableTaskType.GOOGLE_PLUS;
                        break;
                    case 9:
                        instance.type = global::protocol.pPayableTaskType.UNKNOWN_PAYABLE_TASK1;
                        break;
                    case 10:
                        instance.type = global::protocol.pPayableTaskType.UNKNOWN_PAYABLE_TASK2;
                        break;
                    case 11:
                        instance.type = global::protocol.pPayableTaskType.UNKNOWN_PAYABLE_TASK3;
                        break;
                    default:
                        source.ThrowEnumException(typeof(global::protocol.pPayableTaskType), value);
                        break;
                }
            }
            else if(num == 2) {
                if((object) instance == null) { instance = new global::protocol.dRewardedTask(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                long num2;
                num2 = source.ReadInt64();
                instance.lastDoneAt = num2;
                instance.lastDoneAtSpecified = true;
            }
            else if(num == 3) {
                if((object) instance == null) { instance = new global::protocol.dRewardedTask(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                int obj;
                obj = source.ReadInt32();
                instance.dailyDoneCount = obj;
                instance.dailyDoneCountSpecified = true;
            }
            else {
                if((object) instance == null) { instance = new global::protocol.dRewardedTask(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
            }
        }
        if((object) instance == null) {
            instance = new global::protocol.dRewardedTask();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes each task as its own length-delimited field-1 entry, then extension data. A null or
    /// empty list writes nothing for field 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private static void Write(global::protocol.dRewardedTasks instance, global::ProtoBuf.ProtoWriter dest) {
        // As with the single-task writer, a derived-type instance throws before anything is
        // written.
        if(instance.GetType() != typeof(global::protocol.dRewardedTasks)) TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.dRewardedTasks), instance.GetType());
        {
            List<global::protocol.dRewardedTask> list = instance.tasks;
            if(list != null) {
                foreach (global::protocol.dRewardedTask el in list) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    // StartSubItem reserves the length prefix for el, and EndSubItem fills it in
                    // after the nested Write, so each pair brackets exactly one element.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(el, dest);
                    Write(el, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the repeated field 1 of nested dRewardedTask messages into the tasks list, passing
    /// other fields to extension data.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private static global::protocol.dRewardedTasks Read(global::protocol.dRewardedTasks instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            if(num == 1) {
                if((object) instance == null) { instance = new global::protocol.dRewardedTasks(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                List<global::protocol.dRewardedTask> list = instance.tasks;
                if(list == null) {
                    list = new List<global::protocol.dRewardedTask>();
                }
                // Consecutive field-1 entries are read in this loop. After the first element,
                // TryReadFieldHeader consumes each matching header and leaves a header for any
                // other field to the outer loop.
                int fieldNumber = source.FieldNumber;
                do {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // Each element is read with a null instance, so it becomes a new dRewardedTask
                    // rather than merging into an existing entry.
                    global::protocol.dRewardedTask item = Read((global::protocol.dRewardedTask) null, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // When the instance already holds a tasks list, elements are appended to it in
                    // stream order.
                    list.Add(item);
                } while (source.TryReadFieldHeader(fieldNumber));
            }
            else {
                if((object) instance == null) { instance = new global::protocol.dRewardedTasks(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
            }
        }
        if((object) instance == null) {
            instance = new global::protocol.dRewardedTasks();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes an ExchangeType as a field-1 varint, mapping REMOVE_ADS through UNKNOWN_EXCHANGE3 to
    /// 1 through 8; any other value throws.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private static void Write(global::protocol.ExchangeType value, global::ProtoBuf.ProtoWriter dest) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch(value) {
            case global::protocol.ExchangeType.REMOVE_ADS:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case global::protocol.ExchangeType.SKIN_PACK:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            case global::protocol.ExchangeType.SKIN:
                global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            case global::protocol.ExchangeType.ITEM:
                global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                break;
            case global::protocol.ExchangeType.ITEM_PACK:
                global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                break;
            case global::protocol.ExchangeType.UNKNOWN_EXCHANGE1:
                global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                break;
            case global::protocol.ExchangeType.UNKNOWN_EXCHANGE2:
                global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                break;
            case global::protocol.ExchangeType.UNKNOWN_EXCHANGE3:
                global::ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                break;
        }
    }
    /// <summary>
    /// Maps a wire number back to an ExchangeType. It reads only the value, so the caller must
    /// already have consumed the field header. For example, 5 returns ITEM_PACK, and 0 or 9 throws.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private static global::protocol.ExchangeType Read(global::protocol.ExchangeType value, global::ProtoBuf.ProtoReader source) {
        int num = source.ReadInt32();
        switch(num) {
            case 1:
                return global::protocol.ExchangeType.REMOVE_ADS;
            case 2:
                return global::protocol.ExchangeType.SKIN_PACK;
            case 3:
                return global::protocol.ExchangeType.SKIN;
            case 4:
                return global::protocol.ExchangeType.ITEM;
            case 5:
                return global::protocol.ExchangeType.ITEM_PACK;
            case 6:
                return global::protocol.ExchangeType.UNKNOWN_EXCHANGE1;
            case 7:
                return global::protocol.ExchangeType.UNKNOWN_EXCHANGE2;
            case 8:
                return global::protocol.ExchangeType.UNKNOWN_EXCHANGE3;
            default:
                source.ThrowEnumException(typeof(global::protocol.ExchangeType), num);
                break;
        }
        {
            // Reached only if ThrowEnumException returns; every code path needs a return for the
            // method to compile.
            return default(global::protocol.ExchangeType);
        }
    }
    /// <summary>
    /// Writes a HandGesture as field 1. Unlike the other enums here its wire numbers start at 0, so
    /// START_DIGGING is written as 0 and UNKNOWN_HAND_GESTURE3 as 9.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private static void Write(global::protocol.HandGesture value, global::ProtoBuf.ProtoWriter dest) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch(value) {
            case global::protocol.HandGesture.START_DIGGING:
                // Zero is also a varint's default value, so a gesture field carrying 0 decodes to
                // START_DIGGING.
                global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            case global::protocol.HandGesture.FINISH_DIGGING:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case global::protocol.HandGesture.ONE_TIME_SHAKE:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            case global::protocol.HandGesture.CHANGE_ITEM:
                global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            case global::protocol.HandGesture.START_AIMING:
                global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                break;
            case global::protocol.HandGesture.STOP_AIMING:
                global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                break;
            case global::protocol.HandGesture.EAT:
                global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                break;
            case global::protocol.HandGesture.UNKNOWN_HAND_GESTURE1:
                global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                break;
            case global::protocol.HandGesture.UNKNOWN_HAND_GESTURE2:
                global::ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                break;
            case global::protocol.HandGesture.UNKNOWN_HAND_GESTURE3:
                global::ProtoBuf.ProtoWriter.WriteInt32(9, dest);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                break;
        }
    }
    /// <summary>
    /// Mirrors the gesture writer: 0 through 9 map back to the same members, for example 4 returns
    /// START_AIMING, and any other number throws. The field header must already have been consumed
    /// by the caller.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private static global::protocol.HandGesture Read(global::protocol.HandGesture value, global::ProtoBuf.ProtoReader source) {
        int num = source.ReadInt32();
        switch(num) {
            case 0:
                return global::protocol.HandGesture.START_DIGGING;
            case 1:
                return global::protocol.HandGesture.FINISH_DIGGING;
            case 2:
                return global::protocol.HandGesture.ONE_TIME_SHAKE;
            case 3:
                return global::protocol.HandGesture.CHANGE_ITEM;
            case 4:
                return global::protocol.HandGesture.START_AIMING;
            case 5:
                return global::protocol.HandGesture.STOP_AIMING;
            case 6:
                return global::protocol.HandGesture.EAT;
            case 7:
                return global::protocol.HandGesture.UNKNOWN_HAND_GESTURE1;
            case 8:
                return global::protocol.HandGesture.UNKNOWN_HAND_GESTURE2;
            case 9:
                return global::protocol.HandGesture.UNKNOWN_HAND_GESTURE3;
            default:
                source.ThrowEnumException(typeof(global::protocol.HandGesture), num);
                break;
        }
        {
            // As in the exchange reader, this return exists only so that every path returns a
            // value.
            return default(global::protocol.HandGesture);
        }
    }
}
