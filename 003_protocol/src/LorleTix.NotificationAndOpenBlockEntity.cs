/*
 * Serializes and deserializes several protocol messages for protobuf-net, as static Read and Write
 * overloads on a TypeModel subclass. Each Read loops over field headers until the reader reports
 * the end of the message or sub-item. It fills an instance it was handed, or creates one lazily
 * and registers it with the reader through NoteObject, and keeps unknown fields as extension data.
 * Each Write rejects derived types, writes its known fields in field-number order, then appends
 * any stored extension data so unknown fields survive a read-then-write round trip. Nested
 * pChunkPosition values go through that type's own Read and Write overloads, wrapped in sub-item
 * calls.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class LorleTix : TypeModel
{
	/// <summary>
	/// Merges a pMovePrivateChestItemAction from the reader into instance, creating one if instance
	/// is null. Fields 1, 2, 3 and 5 are read as int32 and field 4 as a bool. Only field 5 also
	/// sets a Specified flag, so for the other fields an absent value just leaves whatever instance
	/// already held.
	/// </summary>
	private static global::protocol.pMovePrivateChestItemAction Read(global::protocol.pMovePrivateChestItemAction instance, global::ProtoBuf.ProtoReader source)
	{
		int field;
		// ReadFieldHeader returns the next field number and returns 0 at the end of the message or
		// current sub-item, which ends the loop.
		while ((field = source.ReadFieldHeader()) > 0)
		{
			{
				switch (field)
				{
					case 1:
						// Every case creates the instance before its first assignment, so a
						// message whose first field is any of 1 to 5 still gets an object to write
						// into.
						if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pMovePrivateChestItemAction(), source);
						{
							int val = source.ReadInt32();
							instance.source_slot = val;
						}
						// continue skips the extension-data step below, so only field numbers
						// without a matching case reach it.
						continue;
					case 2:
						if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pMovePrivateChestItemAction(), source);
						{
							int val = source.ReadInt32();
							instance.item_type = val;
						}
						continue;
					case 3:
						if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pMovePrivateChestItemAction(), source);
						{
							int val = source.ReadInt32();
							instance.count = val;
						}
						continue;
					case 4:
						if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pMovePrivateChestItemAction(), source);
						{
							bool val = source.ReadBoolean();
							instance.to_player_inventory = val;
						}
						continue;
					case 5:
						if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pMovePrivateChestItemAction(), source);
						{
							int val = source.ReadInt32();
							instance.target_slot = val;
							// The flag records that field 5 was on the wire, which tells a
							// received 0 apart from a field that was never sent.
							instance.target_slotSpecified = true;
						}
						continue;

				}
			}
			// An unmatched field number is not dropped: AppendExtensionData stores its raw bytes
			// on the instance, and a Write that calls ProtoWriter.AppendExtensionData emits them
			// again.
			if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pMovePrivateChestItemAction(), source);
			source.AppendExtensionData(instance);
		}
		// An empty message, with no fields at all, still returns a new non-null instance rather
		// than null.
		if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pMovePrivateChestItemAction(), source);
		return instance;
	}
	/// <summary>
	/// Writes a pNicknameCorrectedEvent with new_value as field 1 and old_value as field 2, each
	/// only when present.
	/// </summary>
	private static void Write(global::protocol.pNicknameCorrectedEvent obj, global::ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is accepted; an object of a derived type makes
		// ThrowUnexpectedSubtype throw instead of being written as the base type.
		if (obj.GetType() != typeof(global::protocol.pNicknameCorrectedEvent)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pNicknameCorrectedEvent), obj.GetType());
		// A field is written only when its Specified flag is true and its value is non-null; a
		// flag of true with a null string writes nothing for that field.
		if (obj.new_valueSpecified)
		{
			string val = obj.new_value;
			if (val != null)
			{
				// WireType.String is protobuf's length-delimited wire type, which carries both
				// strings and embedded messages.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(val, dest);
			}
		}
		if (obj.old_valueSpecified)
		{
			string val = obj.old_value;
			if (val != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(val, dest);
			}
		}
		// Extension data goes after all known fields, so unknown fields kept from an earlier read
		// come out last.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads a pNicknameCorrectedEvent, setting each string field and its Specified flag as that
	/// field arrives.
	/// </summary>
	private static global::protocol.pNicknameCorrectedEvent Read(global::protocol.pNicknameCorrectedEvent instance, global::ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			{
				switch (field)
				{
					case 1:
						if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pNicknameCorrectedEvent(), source);
						{
							string val = source.ReadString();
							// The Specified flag is set on the next line whatever val is, so it
							// follows the field's presence on the wire and not the non-null test.
							if (val != null) instance.new_value = val;
							instance.new_valueSpecified = true;
						}
						continue;
					case 2:
						if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pNicknameCorrectedEvent(), source);
						{
							string val = source.ReadString();
							if (val != null) instance.old_value = val;
							instance.old_valueSpecified = true;
						}
						continue;

				}
			}
			if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pNicknameCorrectedEvent(), source);
			source.AppendExtensionData(instance);
		}
		if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pNicknameCorrectedEvent(), source);
		return instance;
	}
	/// <summary>
	/// Writes a pNotificationMessageEvent. It has no Specified flag, so message is written whenever
	/// it is non-null; an empty string still goes out as field 1 with length 0.
	/// </summary>
	private static void Write(global::protocol.pNotificationMessageEvent obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(global::protocol.pNotificationMessageEvent)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pNotificationMessageEvent), obj.GetType());
		string val = obj.message;
		if (val != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads a pNotificationMessageEvent; field 1 sets message and any other field number is kept
	/// as extension data.
	/// </summary>
	private static global::protocol.pNotificationMessageEvent Read(global::protocol.pNotificationMessageEvent instance, global::ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			{
				switch (field)
				{
					case 1:
						if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pNotificationMessageEvent(), source);
						{
							string val = source.ReadString();
							if (val != null) instance.message = val;
						}
						continue;

				}
			}
			if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pNotificationMessageEvent(), source);
			source.AppendExtensionData(instance);
		}
		if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pNotificationMessageEvent(), source);
		return instance;
	}
	/// <summary>
	/// Writes a pOpenBlockEntityAction: chunk_position as embedded message field 1 when non-null,
	/// then block_index as varint field 2.
	/// </summary>
	private static void Write(global::protocol.pOpenBlockEntityAction obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(global::protocol.pOpenBlockEntityAction)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pOpenBlockEntityAction), obj.GetType());
		global::protocol.pChunkPosition val = obj.chunk_position;
		if (val != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			// StartSubItem and EndSubItem must pair around the nested Write so the embedded
			// message gets its length prefix; the token ties the end call to its start.
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
			LorleTix.Write(val, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		// block_index has no presence check and is always written, including when it is 0.
		int val2 = obj.block_index;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads a pOpenBlockEntityAction, handing embedded field 1 to the pChunkPosition overload of
	/// Read and field 2 to ReadInt32.
	/// </summary>
	private static global::protocol.pOpenBlockEntityAction Read(global::protocol.pOpenBlockEntityAction instance, global::ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			{
				switch (field)
				{
					case 1:
						if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pOpenBlockEntityAction(), source);
						{
							// The current chunk_position, possibly null, is passed to the nested
							// Read, and whatever that call returns is what gets stored.
							global::protocol.pChunkPosition val = instance.chunk_position;
							// StartSubItem reads the length prefix and limits the nested Read to
							// those bytes; EndSubItem then checks that the sub-item ended there
							// and restores the outer message's limit.
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
							val = LorleTix.Read(val, source);
							global::ProtoBuf.ProtoReader.EndSubItem(token, source);
							// A null result leaves the existing chunk_position in place instead of
							// clearing it.
							if (val != null) instance.chunk_position = val;
						}
						continue;
					case 2:
						if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pOpenBlockEntityAction(), source);
						{
							int val = source.ReadInt32();
							instance.block_index = val;
						}
						continue;

				}
			}
			if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pOpenBlockEntityAction(), source);
			source.AppendExtensionData(instance);
		}
		if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.pOpenBlockEntityAction(), source);
		return instance;
	}
	/// <summary>
	/// Writes a pOpenBlockEntityFailedEvent, whose only known field is error_code as varint field
	/// 1, always written.
	/// </summary>
	private static void Write(global::protocol.pOpenBlockEntityFailedEvent obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(global::protocol.pOpenBlockEntityFailedEvent)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.pOpenBlockEntityFailedEvent), obj.GetType());
		// The field header goes out before the value is checked, because the switch below decides
		// which number follows it.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		// Only listed values are written: 1 to 5, 7 to 40, 42 to 49, 51 to 64 and 66 to 94, each
		// as the same number. For example, an error_code of 12 writes field header 1 followed by
		// varint 12.
		switch ((int)obj.error_code)
		{
			case 1:
				global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				break;
			case 2:
				global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
				break;
			case 3:
				global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
				break;
			case 4:
				global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
				break;
			case 5:
				global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
				break;
			case 7:
				global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
				break;
			case 8:
				global::ProtoBuf.ProtoWriter.WriteInt32(8, dest);
				break;
			case 9:
				global::ProtoBuf.ProtoWriter.WriteInt32(9, dest);
				break;
			case 10:
				global::ProtoBuf.ProtoWriter.WriteInt32(10, dest);
				break;
			case 11:
				global::ProtoBuf.ProtoWriter.WriteInt32(11, dest);
				break;
			case 12:
				global::ProtoBuf.ProtoWriter.WriteInt32(12, dest);
				break;
			case 13:
				global::ProtoBuf.ProtoWriter.WriteInt32(13, dest);
				break;
			case 14:
				global::ProtoBuf.ProtoWriter.WriteInt32(14, dest);
				break;
			case 15:
				global::ProtoBuf.ProtoWriter.WriteInt32(15, dest);
				break;
			case 16:
				global::ProtoBuf.ProtoWriter.WriteInt32(16, dest);
				break;
			case 17:
				global::ProtoBuf.ProtoWriter.WriteInt32(17, dest);
				break;
			case 18:
				global::ProtoBuf.ProtoWriter.WriteInt32(18, dest);
				break;
			case 19:
				global::ProtoBuf.ProtoWriter.WriteInt32(19, dest);
				break;
			case 20:
				global::ProtoBuf.ProtoWriter.WriteInt32(20, dest);
				break;
			case 21:
				global::ProtoBuf.ProtoWriter.WriteInt32(21, dest);
				break;
			case 22:
				global::ProtoBuf.ProtoWriter.WriteInt32(22, dest);
				break;
			case 23:
				global::ProtoBuf.ProtoWriter.WriteInt32(23, dest);
				break;
			case 24:
				global::ProtoBuf.ProtoWriter.WriteInt32(24, dest);
				break;
			case 25:
				global::ProtoBuf.ProtoWriter.WriteInt32(25, dest);
				break;
			case 26:
				global::ProtoBuf.ProtoWriter.WriteInt32(26, dest);
				break;
			case 27:
				global::ProtoBuf.ProtoWriter.WriteInt32(27, dest);
				break;
			case 28:
				global::ProtoBuf.ProtoWriter.WriteInt32(28, dest);
				break;
			case 29:
				global::ProtoBuf.ProtoWriter.WriteInt32(29, dest);
				break;
			case 30:
				global::ProtoBuf.ProtoWriter.WriteInt32(30, dest);
				break;
			case 31:
				global::ProtoBuf.ProtoWriter.WriteInt32(31, dest);
				break;
			case 32:
				global::ProtoBuf.ProtoWriter.WriteInt32(32, dest);
				break;
			case 33:
				global::ProtoBuf.ProtoWriter.WriteInt32(33, dest);
				break;
			case 34:
				global::ProtoBuf.ProtoWriter.WriteInt32(34, dest);
				break;
			case 35:
				global::ProtoBuf.ProtoWriter.WriteInt32(35, dest);
				break;
			case 36:
				global::ProtoBuf.ProtoWriter.WriteInt32(36, dest);
				break;
			case 37:
				global::ProtoBuf.ProtoWriter.WriteInt32(37, dest);
				break;
			case 38:
				global::ProtoBuf.ProtoWriter.WriteInt32(38, dest);
				break;
			case 39:
				global::ProtoBuf.ProtoWriter.WriteInt32(39, dest);
				break;
			case 40:
				global::ProtoBuf.ProtoWriter.WriteInt32(40, dest);
				break;
			case 42:
				global::ProtoBuf.ProtoWriter.WriteInt32(42, dest);
				break;
			case 43:
				global::ProtoBuf.ProtoWriter.WriteInt32(43, dest);
				break;
			case 44:
				global::ProtoBuf.ProtoWriter.WriteInt32(44, dest);
				break;
			case 45:
				global::ProtoBuf.ProtoWriter.WriteInt32(45, dest);
				break;
			case 46:
				global::ProtoBuf.ProtoWriter.WriteInt32(46, dest);
				break;
			case 47:
				global::ProtoBuf.ProtoWriter.WriteInt32(47, dest);
				break;
			case 48:
				global::ProtoBuf.ProtoWriter.WriteInt32(48, dest);
				break;
			case 49:
				global::ProtoBuf.ProtoWriter.WriteInt32(49, dest);
				break;
			case 51:
				global::ProtoBuf.ProtoWriter.WriteInt32(51, dest);
				break;
			case 52:
				global::ProtoBuf.ProtoWriter.WriteInt32(52, dest);
				break;
			case 53:
				global::ProtoBuf.ProtoWriter.WriteInt32(53, dest);
				break;
			case 54:
				global::ProtoBuf.ProtoWriter.WriteInt32(54, dest);
				break;
			case 55:
				global::ProtoBuf.ProtoWriter.WriteInt32(55, dest);
				break;
			case 56:
				global::ProtoBuf.ProtoWriter.WriteInt32(56, dest);
				break;
			case 57:
				global::ProtoBuf.ProtoWriter.WriteInt32(57, dest);
				break;
			case 58:
				global::ProtoBuf.ProtoWriter.WriteInt32(58, dest);
				break;
			case 59:
				global::ProtoBuf.ProtoWriter.WriteInt32(59, dest);
				break;
			case 60:
				global::ProtoBuf.ProtoWriter.WriteInt32(60, dest);
				break;
			case 61:
				global::ProtoBuf.ProtoWriter.WriteInt32(61, dest);
				break;
			case 62:
				global::ProtoBuf.ProtoWriter.WriteInt32(62, dest);
				break;
			case 63:
				global::ProtoBuf.ProtoWriter.WriteInt32(63, dest);
				break;
			case 64:
				global::ProtoBuf.ProtoWriter.WriteInt32(64, dest);
				break;
			case 66:
				global::ProtoBuf.ProtoWriter.WriteInt32(66, dest);
				break;
			case 67:
				global::ProtoBuf.ProtoWriter.WriteInt32(67, dest);
				break;
			case 68:
				global::ProtoBuf.ProtoWriter.WriteInt32(68, dest);
				break;
			case 69:
				global::ProtoBuf.ProtoWriter.WriteInt32(69, dest);
				break;
			case 70:
				global::ProtoBuf.ProtoWriter.WriteInt32(70, dest);
				break;
			case 71:
				global::ProtoBuf.ProtoWriter.WriteInt32(71, dest);
				break;
			case 72:
				global::ProtoBuf.ProtoWriter.WriteInt32(72, dest);
				break;
			case 73:
				global::ProtoBuf.ProtoWriter.WriteInt32(73, dest);
				break;
			case 74:
				global::ProtoBuf.ProtoWriter.WriteInt32(74, dest);
				break;
			case 75:
				global::ProtoBuf.ProtoWriter.WriteInt32(75, dest);
				break;
			case 76:
				global::ProtoBuf.ProtoWriter.WriteInt32(76, dest);
				break;
			case 77:
				global::ProtoBuf.ProtoWriter.WriteInt32(77, dest);
				break;
			case 78:
				global::ProtoBuf.ProtoWriter.WriteInt32(78, dest);
				break;
			case 79:
				global::ProtoBuf.ProtoWriter.WriteInt32(79, dest);
				break;
			case 80:
				global::ProtoBuf.ProtoWriter.WriteInt32(80, dest);
				break;
			case 81:
				global::ProtoBuf.ProtoWriter.WriteInt32(81, dest);
				break;
			case 82:
				global::ProtoBuf.ProtoWriter.WriteInt32(82, dest);
				break;
			case 83:
				global::ProtoBuf.ProtoWriter.WriteInt32(83, dest);
				break;
			case 84:
				global::ProtoBuf.ProtoWriter.WriteInt32(84, dest);
				break;
			case 85:
				global::ProtoBuf.ProtoWriter.WriteInt32(85, dest);
				break;
			case 86:
				global::ProtoBuf.ProtoWriter.WriteInt32(86, dest);
				break;
			case 87:
				global::ProtoBuf.ProtoWriter.WriteInt32(87, dest);
				break;
			case 88:
				global::ProtoBuf.ProtoWriter.WriteInt32(88, dest);
				break;
			case 89:
				global::ProtoBuf.ProtoWriter.WriteInt32(89, dest);
				break;
			case 90:
				global::ProtoBuf.ProtoWriter.WriteInt32(90, dest);
				break;
			case 91:
				global::ProtoBuf.ProtoWriter.WriteInt32(91, dest);
				break;
			case 92:
				global::ProtoBuf.ProtoWriter.WriteInt32(92, dest);
				break;
			case 93:
				global::ProtoBuf.ProtoWriter.WriteInt32(93, dest);
				break;
			case 94:
				global::ProtoBuf.ProtoWriter.WriteInt32(94, dest);
				break;
			default:
				// Any value not listed, such as 0, 6, 41, 50, 65 or 95, ends up here, and
				// ThrowEnumException throws instead of writing the number.
				ProtoWriter.ThrowEnumException(dest, obj.error_code);
				break;
		}
		// Extension data is appended only after error_code has been written successfully, so it is
		// never reached for an unlisted enum value.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
}
