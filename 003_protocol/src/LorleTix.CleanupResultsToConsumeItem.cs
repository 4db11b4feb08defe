/*
 * Hand-written protobuf serializers for four message types, as part of a TypeModel subclass. Each
 * Write rejects derived types, writes its known fields, and then appends any extension data the
 * object carries. Each Read loops over field headers, creates the object only when the first field
 * arrives, keeps unrecognised fields as extension data, and returns an empty instance if no fields
 * were read. ActionError codes are checked against one shared range test on both write and read.
 * pCloseBlockEntityAction nests a pChunkPosition by calling that type's Write and Read overloads
 * inside a sub-item.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using protocol;

public sealed partial class LorleTix : TypeModel {

    /// <summary>
    /// Values outside these ranges fail the test, including zero, negatives, anything above 94 and
    /// the gaps at 6, 41, 50 and 65. For example, 40 passes and 41 fails.
    /// </summary>
    private static bool IsDefinedActionError(int value) {
        return (value >= 1 && value <= 5)
            || (value >= 7 && value <= 40)
            || (value >= 42 && value <= 49)
            || (value >= 51 && value <= 64)
            || (value >= 66 && value <= 94);
    }

    #region Write pCleanupRentedChunksFailedEvent
    private static void Write(pCleanupRentedChunksFailedEvent obj, ProtoWriter dest) {
        // The exact type comparison rejects subclasses, because this writer only emits the fields
        // declared on this type.
        if (obj.GetType() != typeof(pCleanupRentedChunksFailedEvent)) {
            ThrowUnexpectedSubtype(typeof(pCleanupRentedChunksFailedEvent), obj.GetType());
        }
        ActionError errorCode = obj.error_code;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        int value = (int)errorCode;
        // For example, error_code 7 is written as varint 7, while 6 goes to ThrowEnumException.
        if (IsDefinedActionError(value)) {
            ProtoWriter.WriteInt32(value, dest);
        } else {
            ProtoWriter.ThrowEnumException(dest, errorCode);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static pCleanupRentedChunksFailedEvent Read(pCleanupRentedChunksFailedEvent obj, ProtoReader source) {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop.
        while ((field = source.ReadFieldHeader()) > 0) {
            // When the caller passes an existing obj, it is filled in place. NoteObject registers
            // a newly created instance with the reader.
            if (obj == null) {
                obj = new pCleanupRentedChunksFailedEvent();
                ProtoReader.NoteObject(obj, source);
            }
            if (field == 1) {
                int value = source.ReadInt32();
                // Running the same range test on read makes an unknown code throw instead of
                // becoming an undefined enum value.
                if (!IsDefinedActionError(value)) {
                    source.ThrowEnumException(typeof(ActionError), value);
                }
                obj.error_code = (ActionError)value;
            } else {
                source.AppendExtensionData(obj);
            }
        }
        // A message with no fields still yields an instance, so this method never returns null.
        if (obj == null) {
            obj = new pCleanupRentedChunksFailedEvent();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    #endregion

    #region Write pCleanupRentedChunksSucceededEvent
    private static void Write(pCleanupRentedChunksSucceededEvent obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(pCleanupRentedChunksSucceededEvent)) {
            ThrowUnexpectedSubtype(typeof(pCleanupRentedChunksSucceededEvent), obj.GetType());
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static pCleanupRentedChunksSucceededEvent Read(pCleanupRentedChunksSucceededEvent obj, ProtoReader source) {
        while (source.ReadFieldHeader() > 0) {
            if (obj == null) {
                obj = new pCleanupRentedChunksSucceededEvent();
                ProtoReader.NoteObject(obj, source);
            }
            // This type has no known fields, so every field is kept as extension data for Write to
            // append again.
            source.AppendExtensionData(obj);
        }
        if (obj == null) {
            obj = new pCleanupRentedChunksSucceededEvent();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    #endregion

    #region Write pCloseBlockEntityAction
    private static void Write(pCloseBlockEntityAction obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(pCloseBlockEntityAction)) {
            ThrowUnexpectedSubtype(typeof(pCloseBlockEntityAction), obj.GetType());
        }
        pChunkPosition chunkPosition = obj.chunk_position;
        // A null chunk_position leaves out field 1 entirely. block_index is written every time,
        // even when it is 0.
        if (chunkPosition != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            // The sub-item token wraps the nested message so that it is length-prefixed under the
            // String wire type.
            SubItemToken token = ProtoWriter.StartSubItem(chunkPosition, dest);
            Write(chunkPosition, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.block_index, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static pCloseBlockEntityAction Read(pCloseBlockEntityAction obj, ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
            if (obj == null) {
                obj = new pCloseBlockEntityAction();
                ProtoReader.NoteObject(obj, source);
            }
            if (field == 1) {
                SubItemToken token = ProtoReader.StartSubItem(source);
                // Passing the current chunk_position lets a repeated field 1 merge into the same
                // instance.
                pChunkPosition chunkPosition = Read(obj.chunk_position, source);
                ProtoReader.EndSubItem(token, source);
                // The existing position is replaced only when Read returns an object.
                if (chunkPosition != null) {
                    obj.chunk_position = chunkPosition;
                }
            } else if (field == 2) {
                obj.block_index = source.ReadInt32();
            } else {
                source.AppendExtensionData(obj);
            }
        }
        if (obj == null) {
            obj = new pCloseBlockEntityAction();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    #endregion

    #region Write pConsumeHandItemAction
    private static void Write(pConsumeHandItemAction obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(pConsumeHandItemAction)) {
            ThrowUnexpectedSubtype(typeof(pConsumeHandItemAction), obj.GetType());
        }
        // Only extension data is written, because the type declares no fields.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static pConsumeHandItemAction Read(pConsumeHandItemAction obj, ProtoReader source) {
        while (source.ReadFieldHeader() > 0) {
            if (obj == null) {
                obj = new pConsumeHandItemAction();
                ProtoReader.NoteObject(obj, source);
            }
            source.AppendExtensionData(obj);
        }
        if (obj == null) {
            obj = new pConsumeHandItemAction();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    #endregion

}
