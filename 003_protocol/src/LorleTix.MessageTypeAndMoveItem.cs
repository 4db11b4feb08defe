/*
 * Converts a message-type enum, a mob-animation enum and an inventory-move action to and from
 * protobuf wire data inside a custom TypeModel. The enum readers take a varint and accept only
 * listed ranges, handing anything else to ThrowEnumException. The mob-animation writer checks its
 * range the same way before writing. The action writer emits fields 1 to 7 in order, nesting the
 * chunk position through the pChunkPosition overloads, and appends extension data. The action
 * reader loops over field headers, creates its object lazily and keeps unknown fields as extension
 * data, so a read-then-write round trip carries them along.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using protocol;

public sealed partial class LorleTix : TypeModel
{
    /// <summary>
    /// Only four disjoint ranges are valid: 2–53, 129–190, 192–201 and 203–211. So 1, 191, 202 and
    /// 212 are each rejected, while 53 and 203 pass through unchanged as the enum value.
    /// </summary>
    private static pMessage.Type Read(pMessage.Type x, global::ProtoBuf.ProtoReader source)
    {
        int num = source.ReadInt32();
        if ((num >= 2 && num <= 53)
            || (num >= 129 && num <= 190)
            || (num >= 192 && num <= 201)
            || (num >= 203 && num <= 211))
        {
            return (pMessage.Type)num;
        }
        // The default return after this call only satisfies C#'s rule that every path returns a
        // value.
        source.ThrowEnumException(typeof(pMessage.Type), num);
        return default(pMessage.Type);
    }

    /// <summary>
    /// The field-1 header is written before the range check. For an out-of-range value such as 14,
    /// the header is already in the stream when ThrowEnumException is raised.
    /// </summary>
    private static void Write(pMobAnimation x, global::ProtoBuf.ProtoWriter dest)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        int value = (int)x;
        if (value >= 1 && value <= 13)
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
            return;
        }
        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, x);
    }

    /// <summary>
    /// Mirrors the writer's 1–13 range, so any value this reads can be written back unchanged.
    /// </summary>
    private static pMobAnimation Read(pMobAnimation x, global::ProtoBuf.ProtoReader source)
    {
        int num = source.ReadInt32();
        if (num >= 1 && num <= 13)
        {
            return (pMobAnimation)num;
        }
        source.ThrowEnumException(typeof(pMobAnimation), num);
        return default(pMobAnimation);
    }

    private static void Write(pMoveInventoryItemAction pMoveInventoryItemAction, ProtoWriter writer)
    {
        // Checks for the exact runtime type, so a subclass instance is rejected instead of being
        // written as its base type.
        if (pMoveInventoryItemAction.GetType() != typeof(pMoveInventoryItemAction))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(pMoveInventoryItemAction), pMoveInventoryItemAction.GetType());
        }
        pChunkPosition chunk_position = pMoveInventoryItemAction.chunk_position;
        // A null chunk_position leaves field 1 out of the output entirely, and the reader then
        // keeps whatever position the target object already has.
        if (chunk_position != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // StartSubItem and EndSubItem must bracket the nested write so the sub-message gets
            // its length prefix. The token ties the two calls together.
            SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(chunk_position, writer);
            LorleTix.Write(chunk_position, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Fields 2 to 6 are written even when they hold 0 or false, so they are always present in
        // the output.
        int block_index = pMoveInventoryItemAction.block_index;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(block_index, writer);
        int source_slot = pMoveInventoryItemAction.source_slot;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(source_slot, writer);
        int item_type = pMoveInventoryItemAction.item_type;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(item_type, writer);
        int count = pMoveInventoryItemAction.count;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(count, writer);
        bool to_player_inventory = pMoveInventoryItemAction.to_player_inventory;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(to_player_inventory, writer);
        // Field 7 depends on target_slotSpecified rather than on its value. This lets a real
        // target_slot of 0 be told apart from no target slot.
        if (pMoveInventoryItemAction.target_slotSpecified)
        {
            int target_slot = pMoveInventoryItemAction.target_slot;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(target_slot, writer);
        }
        // Unknown fields kept by the reader are written after all known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(pMoveInventoryItemAction, writer);
    }

    /// <summary>
    /// The incoming instance may be null, which means create a new one, or an existing object,
    /// which means merge into it. Fields absent from the stream keep their current values.
    /// </summary>
    private static pMoveInventoryItemAction Read(pMoveInventoryItemAction pMoveInventoryItemAction, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (pMoveInventoryItemAction == null)
                {
                    pMoveInventoryItemAction pMoveInventoryItemAction2 = new pMoveInventoryItemAction();
                    // NoteObject registers each newly created instance with the reader before any
                    // field is stored in it. The same lazy-create step repeats in every branch.
                    global::ProtoBuf.ProtoReader.NoteObject(pMoveInventoryItemAction2, reader);
                    pMoveInventoryItemAction = pMoveInventoryItemAction2;
                }
                // The existing chunk_position is passed in so that nested fields merge into it
                // instead of replacing it.
                pChunkPosition pChunkPosition = pMoveInventoryItemAction.chunk_position;
                SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                pChunkPosition pChunkPosition2 = LorleTix.Read(pChunkPosition, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                pChunkPosition pChunkPosition3 = pChunkPosition2;
                // A null result from the nested read leaves the current chunk_position in place.
                if (pChunkPosition3 != null)
                {
                    pMoveInventoryItemAction.chunk_position = pChunkPosition3;
                }
            }
            else
            {
                if (fieldNumber == 2)
                {
                    if (pMoveInventoryItemAction == null)
                    {
                        pMoveInventoryItemAction pMoveInventoryItemAction3 = new pMoveInventoryItemAction();
                        global::ProtoBuf.ProtoReader.NoteObject(pMoveInventoryItemAction3, reader);
                        pMoveInventoryItemAction = pMoveInventoryItemAction3;
                    }
                    int block_index = reader.ReadInt32();
                    pMoveInventoryItemAction.block_index = block_index;
                    continue;
                }
                if (fieldNumber == 3)
                {
                    if (pMoveInventoryItemAction == null)
                    {
                        pMoveInventoryItemAction pMoveInventoryItemAction4 = new pMoveInventoryItemAction();
                        global::ProtoBuf.ProtoReader.NoteObject(pMoveInventoryItemAction4, reader);
                        pMoveInventoryItemAction = pMoveInventoryItemAction4;
                    }
                    int source_slot = reader.ReadInt32();
                    pMoveInventoryItemAction.source_slot = source_slot;
                    continue;
                }
                if (fieldNumber == 4)
                {
                    if (pMoveInventoryItemAction == null)
                    {
                        pMoveInventoryItemAction pMoveInventoryItemAction5 = new pMoveInventoryItemAction();
                        global::ProtoBuf.ProtoReader.NoteObject(pMoveInventoryItemAction5, reader);
                        pMoveInventoryItemAction = pMoveInventoryItemAction5;
                    }
                    int item_type = reader.ReadInt32();
                    pMoveInventoryItemAction.item_type = item_type;
                    continue;
                }
                if (fieldNumber == 5)
                {
                    if (pMoveInventoryItemAction == null)
                    {
                        pMoveInventoryItemAction pMoveInventoryItemAction6 = new pMoveInventoryItemAction();
                        global::ProtoBuf.ProtoReader.NoteObject(pMoveInventoryItemAction6, reader);
                        pMoveInventoryItemAction = pMoveInventoryItemAction6;
                    }
                    int count = reader.ReadInt32();
                    pMoveInventoryItemAction.count = count;
                    continue;
                }
                if (fieldNumber == 6)
                {
                    if (pMoveInventoryItemAction == null)
                    {
                        pMoveInventoryItemAction pMoveInventoryItemAction7 = new pMoveInventoryItemAction();
                        global::ProtoBuf.ProtoReader.NoteObject(pMoveInventoryItemAction7, reader);
                        pMoveInventoryItemAction = pMoveInventoryItemAction7;
                    }
                    bool to_player_inventory = reader.ReadBoolean();
                    pMoveInventoryItemAction.to_player_inventory = to_player_inventory;
                    continue;
                }
                // Every field number other than 1 to 7 is kept as extension data instead of being
                // dropped. Write re-emits this data later.
                if (fieldNumber != 7)
                {
                    if (pMoveInventoryItemAction == null)
                    {
                        pMoveInventoryItemAction pMoveInventoryItemAction8 = new pMoveInventoryItemAction();
                        global::ProtoBuf.ProtoReader.NoteObject(pMoveInventoryItemAction8, reader);
                        pMoveInventoryItemAction = pMoveInventoryItemAction8;
                    }
                    reader.AppendExtensionData(pMoveInventoryItemAction);
                }
                else
                {
                    if (pMoveInventoryItemAction == null)
                    {
                        pMoveInventoryItemAction pMoveInventoryItemAction9 = new pMoveInventoryItemAction();
                        global::ProtoBuf.ProtoReader.NoteObject(pMoveInventoryItemAction9, reader);
                        pMoveInventoryItemAction = pMoveInventoryItemAction9;
                    }
                    int target_slot = reader.ReadInt32();
                    pMoveInventoryItemAction.target_slot = target_slot;
                    // Setting the flag makes Write emit field 7 again, even when the value read
                    // was 0.
                    pMoveInventoryItemAction.target_slotSpecified = true;
                }
            }
        }
        // An empty message still yields a fresh, registered instance, so callers never get null
        // back.
        if (pMoveInventoryItemAction == null)
        {
            pMoveInventoryItemAction pMoveInventoryItemAction10 = new pMoveInventoryItemAction();
            global::ProtoBuf.ProtoReader.NoteObject(pMoveInventoryItemAction10, reader);
            pMoveInventoryItemAction = pMoveInventoryItemAction10;
        }
        return pMoveInventoryItemAction;
    }
}
