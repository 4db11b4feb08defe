/*
 * Converts four player messages to and from the protocol buffers wire format through
 * protobuf-net's ProtoWriter and ProtoReader: player info, the event wrapping it, a move action
 * and a move event. Each Write emits fields in ascending field-number order. It skips null nested
 * messages and optional scalars whose Specified flag is false, then appends stored unknown-field
 * data. Each Read loops over field headers, creates its target lazily and merges nested messages
 * into any instance already present. It returns a non-null object even for an empty message.
 * Nested messages recurse into the overload for their type, so the player info pair also serves
 * the updated-event pair.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class LorleTix : TypeModel
{
    /// <summary>
    /// Writes every present field of a player info message. When it is nested, the caller writes
    /// the header and opens the sub-item, as the updated-event Write does for its field 1. A
    /// flagged field is sent even when it holds zero. An unflagged field is never sent, whatever
    /// its value.
    /// </summary>
    private static void Write(protocol.pPlayerInfo obj, ProtoWriter dest)
    {
        // Only the exact type is accepted. A derived instance goes to ThrowUnexpectedSubtype
        // before any of its bytes are written, because this method knows nothing of derived
        // members.
        if ((object)((object)obj).GetType() != (object)typeof(protocol.pPlayerInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pPlayerInfo), ((object)obj).GetType());
        }
        // Nested messages are length-delimited (WireType.String), so field 1 gets the tag byte
        // 0x0A, that is (1 << 3) | 2. StartSubItem and EndSubItem bracket the inner Write so the
        // length prefix covers exactly its bytes, and each token must be closed before the next
        // field starts. A null position writes nothing.
        protocol.pMapPosition position = obj.position;
        if ((object)position != null)
        {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            SubItemToken positionToken = ProtoWriter.StartSubItem((object)position, dest);
            Write(position, dest);
            ProtoWriter.EndSubItem(positionToken, dest);
        }
        // Uses the same sub-item pattern under field 2. The pInventory Write called here also
        // serves private_chest at field 18.
        protocol.pInventory inventory = obj.inventory;
        if ((object)inventory != null)
        {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            SubItemToken inventoryToken = ProtoWriter.StartSubItem((object)inventory, dest);
            Write(inventory, dest);
            ProtoWriter.EndSubItem(inventoryToken, dest);
        }
        // Optional scalars are gated by their Specified flag, not by comparing the value to zero.
        // Example: health 20 with the flag set gives tag 0x18, that is (3 << 3) | 0, then the
        // varint 0x14. With the flag false the field is absent, and the Read below leaves the
        // target's healthSpecified untouched.
        if (obj.healthSpecified)
        {
            int health = obj.health;
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(health, dest);
        }
        if (obj.hand_slotSpecified)
        {
            int handSlot = obj.hand_slot;
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(handSlot, dest);
        }
        // Booleans travel as a one-byte varint holding 0 or 1. Field 5 gives the tag 0x28.
        if (obj.in_battleSpecified)
        {
            bool inBattle = obj.in_battle;
            ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteBoolean(inBattle, dest);
        }
        // The hotbar is written unpacked: each element repeats the field-6 header. So [5, 7]
        // becomes 0x30 0x05 0x30 0x07. Order is kept as in the list. A null list and an empty list
        // both write nothing, and the wire cannot tell them apart.
        List<int> hotbar = obj.hotbar;
        if (hotbar != null)
        {
            // Kept outside the loop because every element needs the same field number in its own
            // header.
            int hotbarFieldNumber = 6;
            List<int> hotbarItems = hotbar;
            foreach (int hotbarItem in hotbarItems)
            {
                ProtoWriter.WriteFieldHeader(hotbarFieldNumber, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(hotbarItem, dest);
            }
        }
        // Same flag-gated varint pattern as health, at field numbers 7, 8 and 9 for armor, food
        // and oxygen.
        if (obj.armor_pointsSpecified)
        {
            int armorPoints = obj.armor_points;
            ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(armorPoints, dest);
        }
        if (obj.food_pointsSpecified)
        {
            int foodPoints = obj.food_points;
            ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(foodPoints, dest);
        }
        if (obj.oxygen_pointsSpecified)
        {
            int oxygenPoints = obj.oxygen_points;
            ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(oxygenPoints, dest);
        }
        if (obj.is_burningSpecified)
        {
            bool isBurning = obj.is_burning;
            ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteBoolean(isBurning, dest);
        }
        if (obj.absorptionSpecified)
        {
            int absorption = obj.absorption;
            ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(absorption, dest);
        }
        // Doubles use WireType.Fixed64: eight little-endian bytes after the tag (12 << 3) | 1 =
        // 0x61. No varint shortening applies, so every double costs nine bytes including the tag.
        if (obj.movement_speedSpecified)
        {
            double movementSpeed = obj.movement_speed;
            ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Fixed64, dest);
            ProtoWriter.WriteDouble(movementSpeed, dest);
        }
        if (obj.dig_speedSpecified)
        {
            double digSpeed = obj.dig_speed;
            ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Fixed64, dest);
            ProtoWriter.WriteDouble(digSpeed, dest);
        }
        if (obj.hit_speedSpecified)
        {
            double hitSpeed = obj.hit_speed;
            ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Fixed64, dest);
            ProtoWriter.WriteDouble(hitSpeed, dest);
        }
        // Field 15 is written as a sub-item only when status_effects is non-null. Its content
        // comes from the pStatusEffects overload.
        protocol.pStatusEffects statusEffects = obj.status_effects;
        if ((object)statusEffects != null)
        {
            ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, dest);
            SubItemToken statusEffectsToken = ProtoWriter.StartSubItem((object)statusEffects, dest);
            Write(statusEffects, dest);
            ProtoWriter.EndSubItem(statusEffectsToken, dest);
        }
        // Field numbers above 15 need a two-byte tag. Field 16 with Fixed64 gives (16 << 3) | 1 =
        // 129, encoded 0x81 0x01.
        if (obj.jump_velocitySpecified)
        {
            double jumpVelocity = obj.jump_velocity;
            ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Fixed64, dest);
            ProtoWriter.WriteDouble(jumpVelocity, dest);
        }
        // A 64-bit varint at field 17, tag 0x88 0x01. WriteInt64 does not zigzag-encode, so a
        // negative tick takes the full ten varint bytes.
        if (obj.in_battle_till_tickSpecified)
        {
            long inBattleTillTick = obj.in_battle_till_tick;
            ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt64(inBattleTillTick, dest);
        }
        // A second, separate inventory. Its tag (18 << 3) | 2 = 146 exceeds 127 and is therefore
        // encoded as the two bytes 0x92 0x01.
        protocol.pInventory privateChest = obj.private_chest;
        if ((object)privateChest != null)
        {
            ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, dest);
            SubItemToken privateChestToken = ProtoWriter.StartSubItem((object)privateChest, dest);
            Write(privateChest, dest);
            ProtoWriter.EndSubItem(privateChestToken, dest);
        }
        // Unknown fields kept by an earlier Read are re-emitted after all known ones. Data from
        // field numbers this code does not handle therefore survives a read-then-write round trip.
        ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
    }

    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0, which marks the end of the current sub-item or
    /// stream. If obj is non-null, fields on the wire overwrite or merge into it and absent fields
    /// keep their old values. If obj is null, a new instance is made when the first field arrives,
    /// or after the loop for an empty message.
    /// </summary>
    private static protocol.pPlayerInfo Read(protocol.pPlayerInfo obj, ProtoReader source)
    {
        // Holds the field number of the header just read. A value of 0 or less ends the loop.
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // The same lazy creation is repeated in each case so that whichever field
                        // arrives first creates the instance. NoteObject registers it with the
                        // reader right after construction, before any nested read can run.
                        if ((object)obj == null)
                        {
                            protocol.pPlayerInfo created = new protocol.pPlayerInfo();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        // The current position is passed in so the nested Read merges into it
                        // instead of replacing it. A partial update, such as only one coordinate
                        // field, keeps the other coordinates. The result is stored back only when
                        // non-null.
                        protocol.pMapPosition existing = obj.position;
                        // StartSubItem limits the reader to the declared length. EndSubItem then
                        // returns it to this message's fields, so both calls must wrap the nested
                        // Read.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        protocol.pMapPosition position = Read(existing, source);
                        ProtoReader.EndSubItem(token, source);
                        if ((object)position != null)
                        {
                            obj.position = position;
                        }
                        break;
                    }
                case 2:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerInfo created = new protocol.pPlayerInfo();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        // Merges into the existing inventory the same way as position. It is
                        // independent of private_chest even though both share the type.
                        protocol.pInventory existing = obj.inventory;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        protocol.pInventory inventory = Read(existing, source);
                        ProtoReader.EndSubItem(token, source);
                        if ((object)inventory != null)
                        {
                            obj.inventory = inventory;
                        }
                        break;
                    }
                case 3:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerInfo created = new protocol.pPlayerInfo();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        // Each scalar overwrites any earlier value and sets its flag. A repeated
                        // field 3 is therefore last-one-wins: health 5 followed by health 9 leaves
                        // 9 with healthSpecified true.
                        int health = source.ReadInt32();
                        obj.health = health;
                        obj.healthSpecified = true;
                        break;
                    }
                case 4:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerInfo created = new protocol.pPlayerInfo();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        int handSlot = source.ReadInt32();
                        obj.hand_slot = handSlot;
                        obj.hand_slotSpecified = true;
                        break;
                    }
                case 5:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerInfo created = new protocol.pPlayerInfo();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        bool inBattle = source.ReadBoolean();
                        obj.in_battle = inBattle;
                        obj.in_battleSpecified = true;
                        break;
                    }
                case 6:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerInfo created = new protocol.pPlayerInfo();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        // The hotbar is appended to rather than replaced. Several field-6 runs or
                        // packed blocks in one message accumulate into one list, in wire order.
                        List<int> hotbar = obj.hotbar;
                        if (hotbar == null)
                        {
                            hotbar = new List<int>();
                        }
                        // Unpacked form: one varint per header. After the first value,
                        // TryReadFieldHeader consumes the next header only if it is field 6 again,
                        // so a run like 0x30 0x05 0x30 0x07 is read in a single pass.
                        if (source.WireType != ProtoBuf.WireType.String)
                        {
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                hotbar.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                        }
                        else
                        {
                            // Packed form, tag 0x32: one length-delimited block of bare varints.
                            // HasSubValue stays true until the block's bytes are used up, so 0x32
                            // 0x02 0x05 0x07 yields 5 and 7. The reader accepts both encodings
                            // even though Write emits only the unpacked one.
                            SubItemToken packedToken = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            {
                                hotbar.Add(source.ReadInt32());
                            }
                            ProtoReader.EndSubItem(packedToken, source);
                        }
                        break;
                    }
                case 7:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerInfo created = new protocol.pPlayerInfo();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        int armorPoints = source.ReadInt32();
                        obj.armor_points = armorPoints;
                        obj.armor_pointsSpecified = true;
                        break;
                    }
                case 8:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerInfo created = new protocol.pPlayerInfo();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        int foodPoints = source.ReadInt32();
                        obj.food_points = foodPoints;
                        obj.food_pointsSpecified = true;
                        break;
                    }
                case 9:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerInfo created = new protocol.pPlayerInfo();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        int oxygenPoints = source.ReadInt32();
                        obj.oxygen_points = oxygenPoints;
                        obj.oxygen_pointsSpecified = true;
                        break;
                    }
                case 10:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerInfo created = new protocol.pPlayerInfo();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        bool isBurning = source.ReadBoolean();
                        obj.is_burning = isBurning;
                        obj.is_burningSpecified = true;
                        break;
                    }
                case 11:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerInfo created = new protocol.pPlayerInfo();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        int absorption = source.ReadInt32();
                        obj.absorption = absorption;
                        obj.absorptionSpecified = true;
                        break;
                    }
                case 12:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerInfo created = new protocol.pPlayerInfo();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        // ReadDouble consumes exactly the eight Fixed64 bytes written by
                        // WriteDouble. The same applies to dig_speed, hit_speed and jump_velocity.
                        double movementSpeed = source.ReadDouble();
                        obj.movement_speed = movementSpeed;
                        obj.movement_speedSpecified = true;
                        break;
                    }
                case 13:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerInfo created = new protocol.pPlayerInfo();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        double digSpeed = source.ReadDouble();
                        obj.dig_speed = digSpeed;
                        obj.dig_speedSpecified = true;
                        break;
                    }
                case 14:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerInfo created = new protocol.pPlayerInfo();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        double hitSpeed = source.ReadDouble();
                        obj.hit_speed = hitSpeed;
                        obj.hit_speedSpecified = true;
                        break;
                    }
                case 15:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerInfo created = new protocol.pPlayerInfo();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        // Status effects merge into the existing instance through the
                        // pStatusEffects Read, with the same sub-item bracketing as position.
                        protocol.pStatusEffects existing = obj.status_effects;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        protocol.pStatusEffects statusEffects = Read(existing, source);
                        ProtoReader.EndSubItem(token, source);
                        if ((object)statusEffects != null)
                        {
                            obj.status_effects = statusEffects;
                        }
                        break;
                    }
                case 16:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerInfo created = new protocol.pPlayerInfo();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        double jumpVelocity = source.ReadDouble();
                        obj.jump_velocity = jumpVelocity;
                        obj.jump_velocitySpecified = true;
                        break;
                    }
                case 17:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerInfo created = new protocol.pPlayerInfo();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        // Read as a 64-bit varint to match WriteInt64. Values beyond the int32
                        // range round-trip intact.
                        long inBattleTillTick = source.ReadInt64();
                        obj.in_battle_till_tick = inBattleTillTick;
                        obj.in_battle_till_tickSpecified = true;
                        break;
                    }
                case 18:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerInfo created = new protocol.pPlayerInfo();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        // Field 18 merges into private_chest, never into inventory, even though
                        // the same pInventory Read handles both.
                        protocol.pInventory existing = obj.private_chest;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        protocol.pInventory privateChest = Read(existing, source);
                        ProtoReader.EndSubItem(token, source);
                        if ((object)privateChest != null)
                        {
                            obj.private_chest = privateChest;
                        }
                        break;
                    }
                // Unrecognized field numbers are kept, not dropped. AppendExtensionData stores the
                // raw field on obj, which is why the instance must exist first, and the matching
                // Write re-emits it.
                default:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerInfo created = new protocol.pPlayerInfo();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        source.AppendExtensionData((IExtensible)obj);
                        break;
                    }
            }
        }

        // Reached only when the message had no fields at all, for example a zero-length sub-item
        // with a null obj. An empty instance is created so the caller never receives null.
        if ((object)obj == null)
        {
            protocol.pPlayerInfo result = new protocol.pPlayerInfo();
            ProtoReader.NoteObject((object)result, source);
            obj = result;
        }
        return obj;
    }

    /// <summary>
    /// Wraps a single player info under field 1 as a sub-item. With a null player_info, only any
    /// extension data is written.
    /// </summary>
    private static void Write(protocol.pPlayerInfoUpdatedEvent obj, ProtoWriter dest)
    {
        if ((object)((object)obj).GetType() != (object)typeof(protocol.pPlayerInfoUpdatedEvent))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pPlayerInfoUpdatedEvent), ((object)obj).GetType());
        }
        protocol.pPlayerInfo playerInfo = obj.player_info;
        if ((object)playerInfo != null)
        {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            SubItemToken playerInfoToken = ProtoWriter.StartSubItem((object)playerInfo, dest);
            Write(playerInfo, dest);
            ProtoWriter.EndSubItem(playerInfoToken, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
    }

    /// <summary>
    /// Field 1 is merged into any existing player_info through the player info Read. Reading an
    /// event into an existing object updates that player state field by field rather than replacing
    /// it.
    /// </summary>
    private static protocol.pPlayerInfoUpdatedEvent Read(protocol.pPlayerInfoUpdatedEvent obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerInfoUpdatedEvent created = new protocol.pPlayerInfoUpdatedEvent();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        // The existing player info is handed to the nested Read so fields missing
                        // from this event keep their previous values.
                        protocol.pPlayerInfo existing = obj.player_info;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        protocol.pPlayerInfo playerInfo = Read(existing, source);
                        ProtoReader.EndSubItem(token, source);
                        if ((object)playerInfo != null)
                        {
                            obj.player_info = playerInfo;
                        }
                        break;
                    }
                default:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerInfoUpdatedEvent created = new protocol.pPlayerInfoUpdatedEvent();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        source.AppendExtensionData((IExtensible)obj);
                        break;
                    }
            }
        }

        // An event with no fields still yields a fresh, registered instance.
        if ((object)obj == null)
        {
            protocol.pPlayerInfoUpdatedEvent result = new protocol.pPlayerInfoUpdatedEvent();
            ProtoReader.NoteObject((object)result, source);
            obj = result;
        }
        return obj;
    }

    /// <summary>
    /// Writes a move action: position, timestamp, landing flag, movement type and body contacts, in
    /// field order 1 to 5.
    /// </summary>
    private static void Write(protocol.pPlayerMoveAction obj, ProtoWriter dest)
    {
        if ((object)((object)obj).GetType() != (object)typeof(protocol.pPlayerMoveAction))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pPlayerMoveAction), ((object)obj).GetType());
        }
        protocol.pMapPosition playerPosition = obj.player_position;
        if ((object)playerPosition != null)
        {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            SubItemToken playerPositionToken = ProtoWriter.StartSubItem((object)playerPosition, dest);
            Write(playerPosition, dest);
            ProtoWriter.EndSubItem(playerPositionToken, dest);
        }
        // moved_at has no Specified flag and is written on every call. A timestamp of 0 still
        // costs two bytes, 0x10 0x00.
        long movedAt = obj.moved_at;
        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt64(movedAt, dest);
        if (obj.is_landingSpecified)
        {
            bool isLanding = obj.is_landing;
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteBoolean(isLanding, dest);
        }
        // The enum is sent as its integer only when it lies in 0..9. Example: type 3 writes 0x20
        // 0x03, while 10 or -1 goes to ThrowEnumException instead.
        if (obj.typeSpecified)
        {
            protocol.pMovementType movementType = obj.type;
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            int movementTypeValue = (int)movementType;
            if (movementTypeValue >= 0 && movementTypeValue <= 9)
            {
                ProtoWriter.WriteInt32(movementTypeValue, dest);
            }
            else
            {
                ProtoWriter.ThrowEnumException(dest, (object)movementType);
            }
        }
        // Body contacts are nested as field 5, tag 0x2A, and skipped when null.
        protocol.pBodyContacts bodyContacts = obj.bodyContacts;
        if ((object)bodyContacts != null)
        {
            ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            SubItemToken bodyContactsToken = ProtoWriter.StartSubItem((object)bodyContacts, dest);
            Write(bodyContacts, dest);
            ProtoWriter.EndSubItem(bodyContactsToken, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
    }

    /// <summary>
    /// Mirrors the move-action Write. Besides the lazy creation and sub-item merging shared with
    /// the other Reads, it range-checks the movement type enum.
    /// </summary>
    private static protocol.pPlayerMoveAction Read(protocol.pPlayerMoveAction obj, ProtoReader source)
    {
        // Declared outside the loop and assigned only from values that pass the 0..9 check, so
        // obj.type receives only a checked value.
        protocol.pMovementType movementType = default(protocol.pMovementType);
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerMoveAction created = new protocol.pPlayerMoveAction();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        protocol.pMapPosition existing = obj.player_position;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        protocol.pMapPosition playerPosition = Read(existing, source);
                        ProtoReader.EndSubItem(token, source);
                        if ((object)playerPosition != null)
                        {
                            obj.player_position = playerPosition;
                        }
                        break;
                    }
                case 2:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerMoveAction created = new protocol.pPlayerMoveAction();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        // moved_at sets no Specified flag. An absent field 2 leaves whatever value
                        // obj already held.
                        long movedAt = source.ReadInt64();
                        obj.moved_at = movedAt;
                        break;
                    }
                case 3:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerMoveAction created = new protocol.pPlayerMoveAction();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        bool isLanding = source.ReadBoolean();
                        obj.is_landing = isLanding;
                        obj.is_landingSpecified = true;
                        break;
                    }
                case 4:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerMoveAction created = new protocol.pPlayerMoveAction();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        // The same 0..9 range as the Write. A value such as 12 from a peer using a
                        // wider enum goes to ThrowEnumException rather than being cast.
                        int movementTypeValue = source.ReadInt32();
                        if (movementTypeValue >= 0 && movementTypeValue <= 9)
                        {
                            movementType = (protocol.pMovementType)movementTypeValue;
                        }
                        else
                        {
                            source.ThrowEnumException(typeof(protocol.pMovementType), movementTypeValue);
                        }
                        obj.type = movementType;
                        obj.typeSpecified = true;
                        break;
                    }
                case 5:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerMoveAction created = new protocol.pPlayerMoveAction();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        // Merges into the existing bodyContacts, then stores the result back only
                        // when non-null.
                        protocol.pBodyContacts existing = obj.bodyContacts;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        protocol.pBodyContacts bodyContacts = Read(existing, source);
                        ProtoReader.EndSubItem(token, source);
                        if ((object)bodyContacts != null)
                        {
                            obj.bodyContacts = bodyContacts;
                        }
                        break;
                    }
                default:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerMoveAction created = new protocol.pPlayerMoveAction();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        // Unknown fields of a move action are kept on obj for re-emission by its
                        // Write.
                        source.AppendExtensionData((IExtensible)obj);
                        break;
                    }
            }
        }

        if ((object)obj == null)
        {
            protocol.pPlayerMoveAction result = new protocol.pPlayerMoveAction();
            ProtoReader.NoteObject((object)result, source);
            obj = result;
        }
        return obj;
    }

    /// <summary>
    /// Writes a move event: user id, position, instant flag and movement type, with the same enum
    /// range check as the move action.
    /// </summary>
    private static void Write(protocol.pPlayerMoveEvent obj, ProtoWriter dest)
    {
        if ((object)((object)obj).GetType() != (object)typeof(protocol.pPlayerMoveEvent))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.pPlayerMoveEvent), ((object)obj).GetType());
        }
        // user_id is written unconditionally, like moved_at. For example, 42 yields 0x08 0x2A, and
        // 0 still yields 0x08 0x00.
        long userId = obj.user_id;
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt64(userId, dest);
        protocol.pMapPosition playerPosition = obj.player_position;
        if ((object)playerPosition != null)
        {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            SubItemToken playerPositionToken = ProtoWriter.StartSubItem((object)playerPosition, dest);
            Write(playerPosition, dest);
            ProtoWriter.EndSubItem(playerPositionToken, dest);
        }
        // The instant flag is sent only when is_instantSpecified is set, as a one-byte varint at
        // field 3.
        if (obj.is_instantSpecified)
        {
            bool isInstant = obj.is_instant;
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteBoolean(isInstant, dest);
        }
        // Identical range rule to the move action: values outside 0..9 never reach WriteInt32.
        if (obj.typeSpecified)
        {
            protocol.pMovementType movementType = obj.type;
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            int movementTypeValue = (int)movementType;
            if (movementTypeValue >= 0 && movementTypeValue <= 9)
            {
                ProtoWriter.WriteInt32(movementTypeValue, dest);
            }
            else
            {
                ProtoWriter.ThrowEnumException(dest, (object)movementType);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
    }

    /// <summary>
    /// Reads a move event with the same lazy creation, merge and extension handling as the other
    /// Reads. The movement type is range-checked before it is stored.
    /// </summary>
    private static protocol.pPlayerMoveEvent Read(protocol.pPlayerMoveEvent obj, ProtoReader source)
    {
        protocol.pMovementType movementType = default(protocol.pMovementType);
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerMoveEvent created = new protocol.pPlayerMoveEvent();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        // user_id has no Specified flag. A later duplicate of field 1 overwrites
                        // the earlier one, and absence leaves the previous value.
                        long userId = source.ReadInt64();
                        obj.user_id = userId;
                        break;
                    }
                case 2:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerMoveEvent created = new protocol.pPlayerMoveEvent();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        // Position is merged into the existing player_position, so a partial
                        // update keeps the other coordinates.
                        protocol.pMapPosition existing = obj.player_position;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        protocol.pMapPosition playerPosition = Read(existing, source);
                        ProtoReader.EndSubItem(token, source);
                        if ((object)playerPosition != null)
                        {
                            obj.player_position = playerPosition;
                        }
                        break;
                    }
                case 3:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerMoveEvent created = new protocol.pPlayerMoveEvent();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        bool isInstant = source.ReadBoolean();
                        obj.is_instant = isInstant;
                        obj.is_instantSpecified = true;
                        break;
                    }
                case 4:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerMoveEvent created = new protocol.pPlayerMoveEvent();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        // The enum is stored only after the 0..9 check, with typeSpecified set
                        // alongside it.
                        int movementTypeValue = source.ReadInt32();
                        if (movementTypeValue >= 0 && movementTypeValue <= 9)
                        {
                            movementType = (protocol.pMovementType)movementTypeValue;
                        }
                        else
                        {
                            source.ThrowEnumException(typeof(protocol.pMovementType), movementTypeValue);
                        }
                        obj.type = movementType;
                        obj.typeSpecified = true;
                        break;
                    }
                default:
                    {
                        if ((object)obj == null)
                        {
                            protocol.pPlayerMoveEvent created = new protocol.pPlayerMoveEvent();
                            ProtoReader.NoteObject((object)created, source);
                            obj = created;
                        }
                        source.AppendExtensionData((IExtensible)obj);
                        break;
                    }
            }
        }

        // An empty move event still produces a non-null, registered instance for the caller.
        if ((object)obj == null)
        {
            protocol.pPlayerMoveEvent result = new protocol.pPlayerMoveEvent();
            ProtoReader.NoteObject((object)result, source);
            obj = result;
        }
        return obj;
    }
}
