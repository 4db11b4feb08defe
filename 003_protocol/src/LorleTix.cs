/*
 * Hand-written protobuf-net routines that turn an enum and several message types into protobuf
 * fields and back. Message writers reject subtypes, emit each present field as a header followed
 * by its value, and wrap nested messages in StartSubItem/EndSubItem tokens. The shown reader loops
 * over field headers, creates its object lazily, and keeps unrecognised fields as extension data
 * so they survive a round trip. The overloads recurse into nested messages by calling each other
 * by static type.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using protocol;

public sealed partial class LorleTix : TypeModel {
    private static readonly Dictionary<Type, int> knownTypes;
    static void Write(ActionError obj, ProtoWriter writer)
    {
        // The header is written before the value is checked, so an invalid value throws after the
        // header is already in the writer.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        int value = (int)obj;
        // Valid values run from 1 to 94 with 6, 41, 50 and 65 excluded: 42 is written as a varint,
        // while 0, 41 or 95 throws.
        if (value >= 1 && value <= 94 && value != 6 && value != 41 && value != 50 && value != 65) ProtoWriter.WriteInt32(value, writer);
        else ProtoWriter.ThrowEnumException(writer, obj);
    }

    static ActionError Read(ActionError value, ProtoReader source)
    {
        ActionError result = default;
        int fieldNum = source.ReadInt32();
        // Uses the same accepted set as the writer, so anything outside it fails instead of
        // becoming an undefined enum value.
        if (fieldNum >= 1 && fieldNum <= 94 && fieldNum != 6 && fieldNum != 41 && fieldNum != 50 && fieldNum != 65) result = (ActionError)fieldNum;
        else source.ThrowEnumException(typeof(ActionError), fieldNum);
        return result;
    }

    static void Write(dChunkExtraData obj, ProtoWriter writer)
    {
        // The check is for the exact type, so a subclass instance throws rather than being written
        // with only the base fields.
        if (obj.GetType() != typeof(dChunkExtraData)) TypeModel.ThrowUnexpectedSubtype(typeof(dChunkExtraData), obj.GetType());
        // Each element gets its own length-delimited field-1 header; a null list writes nothing.
        if (obj.block_entity != null) foreach(var tmp in obj.block_entity) { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); SubItemToken token = ProtoWriter.StartSubItem(tmp, writer); Write(tmp, writer); ProtoWriter.EndSubItem(token, writer); }
        if (obj.map_entity != null) foreach(var tmp in obj.map_entity) { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); SubItemToken token = ProtoWriter.StartSubItem(tmp, writer); Write(tmp, writer); ProtoWriter.EndSubItem(token, writer); }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    static dChunkExtraData Read(dChunkExtraData obj, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns zero at the end of the current message or sub-item, which ends
        // the loop.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                // The instance is created only when a field arrives, and the check after the loop
                // still returns a new empty object for empty input.
                if (obj == null) ProtoReader.NoteObject(obj = new dChunkExtraData(), reader);
                List<pBlockEntity> __list = obj.block_entity ?? new List<pBlockEntity>();
                int lastField = reader.FieldNumber;
                // Consecutive items with the same field number are read in one pass: for headers
                // 1, 1, 2 this loop reads two items, and the outer loop then handles field 2.
                do 
                { SubItemToken token = ProtoReader.StartSubItem(reader);
                  // Passing null makes the nested Read create a fresh instance for each element.
                  pBlockEntity item = Read((pBlockEntity)null, reader);
                  ProtoReader.EndSubItem(token, reader);
                  __list.Add(item);
                } while(reader.TryReadFieldHeader(lastField));
            } else if (field == 2) {
                if (obj == null) ProtoReader.NoteObject(obj = new dChunkExtraData(), reader);
                List<pMapEntity> __list = obj.map_entity ?? new List<pMapEntity>();
                int lastField = reader.FieldNumber;
                do 
                { SubItemToken token = ProtoReader.StartSubItem(reader);
                  pMapEntity item = Read((pMapEntity)null, reader);
                  ProtoReader.EndSubItem(token, reader);
                  __list.Add(item);
                } while(reader.TryReadFieldHeader(lastField));
            } else {
                if (obj == null) ProtoReader.NoteObject(obj = new dChunkExtraData(), reader);
                // Any field number other than 1 or 2 is stored as extension data.
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new dChunkExtraData(), reader);
        return obj;
    }

    static void Write(dPlayerDetails obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(dPlayerDetails)) TypeModel.ThrowUnexpectedSubtype(typeof(dPlayerDetails), obj.GetType());
        // Optional scalars are written only when their Specified flag is set, so an unset value is
        // left out rather than sent as zero.
        if (obj.hand_slotSpecified)
        {
            int tmp = obj.hand_slot;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(tmp, writer);
        }
        if (obj.inventory != null) { var tmp = obj.inventory; ProtoWriter.WriteFieldHeader(2, WireType.String, writer); SubItemToken token = ProtoWriter.StartSubItem(tmp, writer); Write(tmp, writer); ProtoWriter.EndSubItem(token, writer); }
        if (obj.healthSpecified)
        {
            int tmp = obj.health;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(tmp, writer);
        }
        if (obj.food_pointsSpecified)
        {
            int tmp = obj.food_points;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(tmp, writer);
        }
        if (obj.saturationSpecified)
        {
            double tmp = obj.saturation;
            // Doubles go out as Fixed64, always eight bytes.
            ProtoWriter.WriteFieldHeader(5, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(tmp, writer);
        }
        if (obj.exhaustionSpecified)
        {
            double tmp = obj.exhaustion;
            ProtoWriter.WriteFieldHeader(6, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(tmp, writer);
        }
        // Hotbar entries are not packed: each int gets its own field-7 varint header.
        if (obj.hotbar != null) foreach(var tmp in obj.hotbar) { ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer); ProtoWriter.WriteInt32(tmp, writer); }
        if (obj.burnTicksLeftSpecified)
        {
            int tmp = obj.burnTicksLeft;
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(tmp, writer);
        }
        if (obj.oxygenTicksLeftSpecified)
        {
            int tmp = obj.oxygenTicksLeft;
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(tmp, writer);
        }
        if (obj.absorptionSpecified)
        {
            double tmp = obj.absorption;
            ProtoWriter.WriteFieldHeader(10, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(tmp, writer);
        }
        if (obj.status_effects != null) { var tmp = obj.status_effects; ProtoWriter.WriteFieldHeader(11, WireType.String, writer); SubItemToken token = ProtoWriter.StartSubItem(tmp, writer); Write(tmp, writer); ProtoWriter.EndSubItem(token, writer); }
        // Field numbers jump from 11 to 13 here.
        if (obj.private_chest != null) { var tmp = obj.private_chest; ProtoWriter.WriteFieldHeader(13, WireType.String, writer); SubItemToken token = ProtoWriter.StartSubItem(tmp, writer); Write(tmp, writer); ProtoWriter.EndSubItem(token, writer); }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}
