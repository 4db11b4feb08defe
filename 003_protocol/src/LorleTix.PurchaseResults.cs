/*
 * Hand-written protobuf serialization for the purchase failed and succeeded events and the
 * put-block action, as static overloads on this type model. Each Write rejects subclasses, emits
 * the known fields under fixed numbers and wire types, then re-emits any preserved unknown fields.
 * Each Read loops over field headers, creates the object only when the first field arrives,
 * registers it with the reader, and keeps unknown fields as extension data. The field numbers and
 * wire types in a Write must match the cases in its Read, or round trips lose data.
 */
#pragma warning disable CS1591, CS0612
#region Designer generated code

public sealed partial class LorleTix : ProtoBuf.Meta.TypeModel {

    private static void Write(protocol.pPurchaseFailedEvent value, ProtoBuf.ProtoWriter writer) {
        // A subtype could carry fields this writer does not know, so it is rejected here rather
        // than written as the base type.
        if (value.GetType() != typeof(protocol.pPurchaseFailedEvent)) {
            ThrowUnexpectedSubtype(typeof(protocol.pPurchaseFailedEvent), value.GetType());
        }
        protocol.ActionError errorCode = value.error_code;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // A value with no ActionError member is passed to ThrowEnumException instead of being
        // written as a raw number.
        if (System.Enum.IsDefined(typeof(protocol.ActionError), errorCode)) {
            ProtoBuf.ProtoWriter.WriteInt32((int)errorCode, writer);
        } else {
            ProtoBuf.ProtoWriter.ThrowEnumException(writer, errorCode);
        }
        // A null receipt leaves field 2 out entirely, so the reader keeps the receipt's default.
        string receipt = value.receipt;
        if (receipt != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(receipt, writer);
        }
        // should_retry is written even when false, unlike receipt, which is skipped when null.
        bool shouldRetry = value.should_retry;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(shouldRetry, writer);
        // Fields kept from an earlier read that this code does not know are written back here, so
        // they survive a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    private static protocol.pPurchaseFailedEvent Read(protocol.pPurchaseFailedEvent value, ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns 0 at the end of the message, which ends the loop.
        while ((field = reader.ReadFieldHeader()) > 0) {
            // A caller-supplied instance is filled in place; a new one is created only when the
            // first field arrives and is noted with the reader.
            if (value == null) {
                value = new protocol.pPurchaseFailedEvent();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1:
                    int rawErrorCode = reader.ReadInt32();
                    // This mirrors the write check: an integer with no ActionError member goes to
                    // ThrowEnumException instead of being cast.
                    if (!System.Enum.IsDefined(typeof(protocol.ActionError), rawErrorCode)) {
                        reader.ThrowEnumException(typeof(protocol.ActionError), rawErrorCode);
                    }
                    value.error_code = (protocol.ActionError)rawErrorCode;
                    break;
                case 2:
                    string receipt = reader.ReadString();
                    if (receipt != null) {
                        value.receipt = receipt;
                    }
                    break;
                case 3:
                    value.should_retry = reader.ReadBoolean();
                    break;
                // Unknown field numbers are stored as extension data so the Write overload can
                // append them again.
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // A message with no fields still returns a new instance, not null.
        if (value == null) {
            value = new protocol.pPurchaseFailedEvent();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    private static void Write(protocol.pPurchaseSucceededEvent value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(protocol.pPurchaseSucceededEvent)) {
            ThrowUnexpectedSubtype(typeof(protocol.pPurchaseSucceededEvent), value.GetType());
        }
        string receipt = value.receipt;
        if (receipt != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(receipt, writer);
        }
        // The list is written unpacked, with one header per element: ids [5, 7] give header 2, 5,
        // header 2, 7. A null or empty list writes nothing.
        System.Collections.Generic.List<int> productIds = value.product_id;
        if (productIds != null) {
            foreach (int productId in productIds) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(productId, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    private static protocol.pPurchaseSucceededEvent Read(protocol.pPurchaseSucceededEvent value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new protocol.pPurchaseSucceededEvent();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1:
                    string receipt = reader.ReadString();
                    if (receipt != null) {
                        value.receipt = receipt;
                    }
                    break;
                case 2:
                    // When product_id already holds a list, new values are appended to it.
                    System.Collections.Generic.List<int> productIds = value.product_id ?? new System.Collections.Generic.List<int>();
                    // Both encodings are accepted: a packed length-delimited block of varints, or
                    // unpacked entries like those the Write overload emits.
                    if (reader.WireType == ProtoBuf.WireType.String) {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                            productIds.Add(reader.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } else {
                        // In the unpacked form, consecutive entries with the same field number are
                        // read in one pass; the loop stops at the first header with a different
                        // number.
                        int fieldNumber = reader.FieldNumber;
                        do {
                            productIds.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            value = new protocol.pPurchaseSucceededEvent();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    private static void Write(protocol.pPutBlockAction value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(protocol.pPutBlockAction)) {
            ThrowUnexpectedSubtype(typeof(protocol.pPutBlockAction), value.GetType());
        }
        // The chunk position is nested as a length-delimited sub-item; StartSubItem and EndSubItem
        // bracket it so its length prefix is set.
        protocol.pChunkPosition chunkPosition = value.chunk_position;
        if (chunkPosition != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(chunkPosition, writer);
            Write(chunkPosition, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // block_index and block_tdl are written even when zero.
        int blockIndex = value.block_index;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(blockIndex, writer);
        int blockTdl = value.block_tdl;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(blockTdl, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
}

#endregion Designer generated code
