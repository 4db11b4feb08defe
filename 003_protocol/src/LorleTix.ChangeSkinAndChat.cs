/*
 * Reads and writes the protocol-buffer wire form of skin-change results and chat messages, as
 * static helpers of the LorleTix TypeModel. Each Read walks field headers until the reader reports
 * no more fields. It creates its message object only when the first field arrives, or at the end,
 * and registers that object with ProtoReader.NoteObject before filling it. Field numbers a Read
 * does not handle are kept as extension data, and each Write re-emits that data after its own
 * fields, so unknown fields survive a read-then-write pass. ActionError values travel as fixed
 * integers from an explicit table, and a value without a case goes to ThrowEnumException on both
 * the reading and the writing side.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using protocol;

public sealed partial class LorleTix : TypeModel
{
	/// <summary>
	/// Decodes a pChangeSkinFailedEvent whose only handled field is 1, the error code. The caller
	/// may pass null, in which case a new object is made here, and every path ends by returning a
	/// non-null instance.
	/// </summary>
	private static pChangeSkinFailedEvent Read(pChangeSkinFailedEvent instance, ProtoReader source)
	{
		// Starts at the enum's default and is overwritten each time field 1 is decoded, so only
		// the latest decoded value matters.
		ActionError error_code = default(ActionError);
		for (;;)
		{
			// ReadFieldHeader returns the next field number, and zero or less means the message
			// has ended; that is the only exit from the loop.
			int num = source.ReadFieldHeader();
			if (num <= 0)
			{
				break;
			}
			// Any field other than 1 is not decoded here. AppendExtensionData stores its raw bytes
			// on the instance so a later Write can emit them again, which is why the instance must
			// exist before that call.
			if (num != 1)
			{
				if (instance == null)
				{
					instance = new pChangeSkinFailedEvent();
					ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
			}
			else
			{
				// Object creation waits until a field actually arrives, and NoteObject registers
				// the new object with the reader right after construction, before any member is
				// set.
				if (instance == null)
				{
					pChangeSkinFailedEvent obj = new pChangeSkinFailedEvent();
					ProtoReader.NoteObject(obj, source);
					instance = obj;
				}
				// Enum fields arrive as plain varint integers; the switch below turns each into an
				// ActionError member by a fixed table.
				int value = source.ReadInt32();
				// The table mirrors the Write for pChatFailedEvent further down: each number read
				// here is the number that Write emits for the same member, so a change to one
				// table has to be made in the other as well.
				switch (value)
				{
				case 1:
					error_code = ActionError.USER_NOT_LOGGED_IN;
					break;
				case 2:
					error_code = ActionError.ACTION_UNSUPPORTED;
					break;
				case 3:
					error_code = ActionError.INVALID_NICKNAME;
					break;
				case 4:
					error_code = ActionError.INVALID_DEVICE_ID;
					break;
				case 5:
					error_code = ActionError.DOUBLE_LOGIN;
					break;
				// There is no case 6, so a wire value of 6 falls to the default branch, and the
				// same holds for 0, 41, 50, 65 and anything above 94. For example, 7 becomes
				// BAD_CREDENTIALS and 8 becomes MAP_NOT_JOINED.
				case 7:
					error_code = ActionError.BAD_CREDENTIALS;
					break;
				case 8:
					error_code = ActionError.MAP_NOT_JOINED;
					break;
				case 9:
					error_code = ActionError.DOUBLE_JOIN_MAP;
					break;
				case 10:
					error_code = ActionError.PLAYER_LIMIT_EXCEEDED;
					break;
				case 11:
					error_code = ActionError.PLAYER_MOVE_FAILED;
					break;
				case 12:
					error_code = ActionError.NONSUBSCRIBED_CHUNK;
					break;
				case 13:
					error_code = ActionError.PUT_BLOCK_FAILED;
					break;
				case 14:
					error_code = ActionError.INTERNAL_SERVER;
					break;
				case 15:
					error_code = ActionError.INVALID_CHAT_MESSAGE;
					break;
				case 16:
					error_code = ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED;
					break;
				case 17:
					error_code = ActionError.INVALID_HAND_ITEM_CHANGE;
					break;
				case 18:
					error_code = ActionError.CANT_LOGOUT_ON_MAP;
					break;
				case 19:
					error_code = ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK;
					break;
				case 20:
					error_code = ActionError.MOVE_STEP_EXCEEDED;
					break;
				case 21:
					error_code = ActionError.INVALID_MOVE_TIME;
					break;
				case 22:
					error_code = ActionError.INVALID_PLAYER_POSITION;
					break;
				case 23:
					error_code = ActionError.MOVE_SPEED_EXCEEDED;
					break;
				case 24:
					error_code = ActionError.PURCHASE_LIMIT_REACHED;
					break;
				case 25:
					error_code = ActionError.BANNED_USER;
					break;
				case 26:
					error_code = ActionError.PERMANENTLY_BANNED_USER;
					break;
				case 27:
					error_code = ActionError.BAD_WORD;
					break;
				case 28:
					error_code = ActionError.SPAWN_ZONE_RESTRICTION;
					break;
				case 29:
					error_code = ActionError.INVALID_BLOCK_INDEX;
					break;
				case 30:
					error_code = ActionError.INVALID_BLOCK_TYPE;
					break;
				case 31:
					error_code = ActionError.INVALID_BLOCK_DATA;
					break;
				case 32:
					error_code = ActionError.PUT_BLOCK_DISTANCE_EXCEEDED;
					break;
				case 33:
					error_code = ActionError.BASEMENT_NOT_SPECIFIED;
					break;
				case 34:
					error_code = ActionError.ILLEGAL_BLOCK_POSITION;
					break;
				case 35:
					error_code = ActionError.INVALID_BASEMENT;
					break;
				case 36:
					error_code = ActionError.INVALID_PLACEMENT;
					break;
				case 37:
					error_code = ActionError.IMMUTABLE_BLOCK;
					break;
				case 38:
					error_code = ActionError.IMMUTABLE_BLOCK_POSITION;
					break;
				case 39:
					error_code = ActionError.INSUFFICIENT_FUNDS;
					break;
				case 40:
					error_code = ActionError.PRIVATE_CHUNK_RESTRICTION;
					break;
				case 42:
					error_code = ActionError.DUPLICATE_TRANSACTION;
					break;
				case 43:
					error_code = ActionError.USER_NOT_FOUND;
					break;
				case 44:
					error_code = ActionError.DB_TRANSACTION_FAILED;
					break;
				case 45:
					error_code = ActionError.ILLEGAL_COINS_VALUE;
					break;
				case 46:
					error_code = ActionError.INVALID_TRANSACTION_ID;
					break;
				case 47:
					error_code = ActionError.FORBIDDEN_RENT_ZONE;
					break;
				case 48:
					error_code = ActionError.INVALID_REMOTE_SERVICE_RESPONSE;
					break;
				case 49:
					error_code = ActionError.INVALID_PURCHASE_RECEIPT;
					break;
				case 51:
					error_code = ActionError.INVALID_REQUEST;
					break;
				case 52:
					error_code = ActionError.CONNECTION_ERROR;
					break;
				case 53:
					error_code = ActionError.UNKNOWN_USER;
					break;
				case 54:
					error_code = ActionError.UNUSABLE_BLOCK_USED;
					break;
				case 55:
					error_code = ActionError.NEIGHBOUR_CHUNK_NOT_LOADED;
					break;
				case 56:
					error_code = ActionError.PROTOCOL_SETUP_REQUIRED;
					break;
				case 57:
					error_code = ActionError.DOUBLE_PROTOCOL_SETUP;
					break;
				case 58:
					error_code = ActionError.UPDATE_REQUIRED;
					break;
				case 59:
					error_code = ActionError.FACEBOOK_REMOTE;
					break;
				case 60:
					error_code = ActionError.NEIGHBOUR_NOT_ON_MAP;
					break;
				case 61:
					error_code = ActionError.INVALID_TELEPORT_POSITION;
					break;
				case 62:
					error_code = ActionError.REMOTE_SERVICE_UNAVAILABLE;
					break;
				case 63:
					error_code = ActionError.TOO_MANY_REQUESTS;
					break;
				case 64:
					error_code = ActionError.ENTITY_NOT_FOUND;
					break;
				case 66:
					error_code = ActionError.CRAFTING_FAILED;
					break;
				case 67:
					error_code = ActionError.NOT_ENOUGH_INVENTORY_ITEMS;
					break;
				case 68:
					error_code = ActionError.NOT_ENOUGH_INVENTORY_SPACE;
					break;
				case 69:
					error_code = ActionError.INVENTORY_CONSTRAINT_VIOLATION;
					break;
				case 70:
					error_code = ActionError.HIT_DISTANCE_EXCEEDED;
					break;
				case 71:
					error_code = ActionError.INVALID_VITAL_STATUS;
					break;
				case 72:
					error_code = ActionError.CANT_LEAVE_MAP_IN_BATTLE;
					break;
				case 73:
					error_code = ActionError.PORTAL_IS_UNAVAILABLE;
					break;
				case 74:
					error_code = ActionError.FIGHTING_IS_NOT_ALLOWED;
					break;
				case 75:
					error_code = ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND;
					break;
				case 76:
					error_code = ActionError.DUPLICATE_NICKNAME;
					break;
				case 77:
					error_code = ActionError.ITEM_STACK_VALIDATION_FAILED;
					break;
				case 78:
					error_code = ActionError.NOT_READY_FOR_CHUNK_ACTIONS;
					break;
				case 79:
					error_code = ActionError.OUTDATED_USER_INFO;
					break;
				case 80:
					error_code = ActionError.ACCOUNT_LIMIT_REACHED;
					break;
				case 81:
					error_code = ActionError.UNKNOWN_STANDARD_SKIN_ID;
					break;
				case 82:
					error_code = ActionError.SKIN_NOT_PURCHASED;
					break;
				case 83:
					error_code = ActionError.CHUNK_TITLE_TOO_LONG;
					break;
				case 84:
					error_code = ActionError.IS_NOT_CHUNK_RENTER;
					break;
				case 85:
					error_code = ActionError.APPLY_ITEM_TO_BLOCK_FAILED;
					break;
				case 86:
					error_code = ActionError.DUPLICATE_TASK_REWARDING;
					break;
				case 87:
					error_code = ActionError.UNKNOWN_ERROR1;
					break;
				case 88:
					error_code = ActionError.UNKNOWN_ERROR2;
					break;
				case 89:
					error_code = ActionError.UNKNOWN_ERROR3;
					break;
				case 90:
					error_code = ActionError.UNKNOWN_ERROR4;
					break;
				case 91:
					error_code = ActionError.UNKNOWN_ERROR5;
					break;
				case 92:
					error_code = ActionError.UNKNOWN_ERROR6;
					break;
				case 93:
					error_code = ActionError.UNKNOWN_ERROR7;
					break;
				case 94:
					error_code = ActionError.UNKNOWN_ERROR8;
					break;
				// A number outside the table is handed to ThrowEnumException together with the
				// ActionError type and the raw value.
				default:
					source.ThrowEnumException(typeof(ActionError), value);
					break;
				}
				// The code is stored on every occurrence of field 1, so a message carrying field 1
				// twice ends with the later value.
				instance.error_code = error_code;
			}
		}
		// An empty message, where the first header already ends the loop, still yields an object,
		// and NoteObject registers it just like the lazily made ones.
		if (instance == null)
		{
			pChangeSkinFailedEvent obj = new pChangeSkinFailedEvent();
			ProtoReader.NoteObject(obj, source);
			instance = obj;
		}
		return instance;
	}

	/// <summary>
	/// Encodes a pChangeSkinSucceededEvent: field 1 holds skin, then any stored extension data
	/// follows.
	/// </summary>
	private static void Write(pChangeSkinSucceededEvent obj, ProtoWriter writer)
	{
		// Only the exact pChangeSkinSucceededEvent type is accepted; an instance of a subclass
		// goes to ThrowUnexpectedSubtype instead of being written as its base type.
		if (obj.GetType() != typeof(pChangeSkinSucceededEvent))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(pChangeSkinSucceededEvent), obj.GetType());
		}
		// skin is written unconditionally as a varint, even when it is 0, so field 1 is always
		// present. For example, skin 5 gives the header byte 0x08 (field 1, wire type 0) followed
		// by 0x05.
		int num = obj.skin;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		// Re-emits fields that an earlier Read kept as extension data, after the known field; with
		// none stored, nothing is added.
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Decodes pChangeSkinSucceededEvent like the failed event above, except that field 1 is a
	/// plain Int32 stored straight into skin.
	/// </summary>
	private static pChangeSkinSucceededEvent Read(pChangeSkinSucceededEvent instance, ProtoReader source)
	{
		for (;;)
		{
			int num = source.ReadFieldHeader();
			if (num <= 0)
			{
				break;
			}
			if (num != 1)
			{
				if (instance == null)
				{
					instance = new pChangeSkinSucceededEvent();
					ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
			}
			else
			{
				if (instance == null)
				{
					pChangeSkinSucceededEvent obj = new pChangeSkinSucceededEvent();
					ProtoReader.NoteObject(obj, source);
					instance = obj;
				}
				// Any Int32 is accepted, negatives included, and a repeated field 1 overwrites the
				// earlier value.
				instance.skin = source.ReadInt32();
			}
		}
		// Empty input still produces a registered object, whose skin keeps whatever value a new
		// object starts with.
		if (instance == null)
		{
			pChangeSkinSucceededEvent obj = new pChangeSkinSucceededEvent();
			ProtoReader.NoteObject(obj, source);
			instance = obj;
		}
		return instance;
	}

	/// <summary>
	/// Encodes pChatAction, whose single known field 1 carries message as a length-prefixed string.
	/// </summary>
	private static void Write(pChatAction obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(pChatAction))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(pChatAction), obj.GetType());
		}
		string text = obj.message;
		// A null message is left out entirely rather than written as an empty string, while an
		// empty string is written as field 1 with length 0.
		if (text != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		}
		// Extension data goes last, after the known field.
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Decodes pChatAction: field 1 becomes message, any other number becomes extension data, and
	/// the instance is created on the first field.
	/// </summary>
	private static pChatAction Read(pChatAction instance, ProtoReader source)
	{
		for (;;)
		{
			int num = source.ReadFieldHeader();
			if (num <= 0)
			{
				break;
			}
			if (num != 1)
			{
				if (instance == null)
				{
					instance = new pChatAction();
					ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
			}
			else
			{
				if (instance == null)
				{
					pChatAction obj = new pChatAction();
					ProtoReader.NoteObject(obj, source);
					instance = obj;
				}
				// The null check means a null result from the reader never overwrites message,
				// while an empty string does.
				string text = source.ReadString();
				if (text != null)
				{
					instance.message = text;
				}
			}
		}
		// With no fields at all, the result is a fresh registered pChatAction rather than null.
		if (instance == null)
		{
			pChatAction obj = new pChatAction();
			ProtoReader.NoteObject(obj, source);
			instance = obj;
		}
		return instance;
	}

	/// <summary>
	/// Encodes pChatEvent in field order 1, 2, 3 (user_id, message, language), followed by
	/// extension data.
	/// </summary>
	private static void Write(pChatEvent obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(pChatEvent))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(pChatEvent), obj.GetType());
		}
		// user_id is always written as a 64-bit varint, even when it is 0.
		long user_id = obj.user_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(user_id, writer);
		string text = obj.message;
		// message is optional on the wire: a null message omits field 2.
		if (text != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		}
		// language is written only when languageSpecified is true and the string is non-null. A
		// set language with languageSpecified false is dropped, and languageSpecified true with a
		// null language writes nothing for field 3.
		if (obj.languageSpecified)
		{
			string text2 = obj.language;
			if (text2 != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(text2, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Decodes pChatEvent. The nested comparisons route field 1 to user_id, field 2 to message,
	/// field 3 to language and any other number to extension data, so the fields may arrive in any
	/// order.
	/// </summary>
	private static pChatEvent Read(pChatEvent instance, ProtoReader source)
	{
		for (;;)
		{
			int num = source.ReadFieldHeader();
			if (num <= 0)
			{
				break;
			}
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (instance == null)
						{
							instance = new pChatEvent();
							ProtoReader.NoteObject(instance, source);
						}
						source.AppendExtensionData(instance);
					}
					else
					{
						if (instance == null)
						{
							pChatEvent obj = new pChatEvent();
							ProtoReader.NoteObject(obj, source);
							instance = obj;
						}
						// The string is stored only if non-null, but languageSpecified is set true
						// whenever field 3 appears. As a result, a later Write emits field 3 again
						// as long as language is non-null.
						string text = source.ReadString();
						if (text != null)
						{
							instance.language = text;
						}
						instance.languageSpecified = true;
					}
				}
				else
				{
					if (instance == null)
					{
						pChatEvent obj = new pChatEvent();
						ProtoReader.NoteObject(obj, source);
						instance = obj;
					}
					// Same null guard as for language, but with no specified flag, so message
					// alone decides whether field 2 is written back.
					string text = source.ReadString();
					if (text != null)
					{
						instance.message = text;
					}
				}
			}
			else
			{
				if (instance == null)
				{
					pChatEvent obj = new pChatEvent();
					ProtoReader.NoteObject(obj, source);
					instance = obj;
				}
				// Read as Int64 to match the writer's WriteInt64; if field 1 appears more than
				// once, the last one wins.
				long user_id = source.ReadInt64();
				instance.user_id = user_id;
			}
		}
		// An empty message gives a registered pChatEvent with every member, languageSpecified
		// included, as a new object sets it.
		if (instance == null)
		{
			pChatEvent obj = new pChatEvent();
			ProtoReader.NoteObject(obj, source);
			instance = obj;
		}
		return instance;
	}

	/// <summary>
	/// Encodes pChatFailedEvent: field 1 holds error_code, turned into its wire number by the
	/// reverse of the table in the pChangeSkinFailedEvent Read.
	/// </summary>
	private static void Write(pChatFailedEvent obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(pChatFailedEvent))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(pChatFailedEvent), obj.GetType());
		}
		ActionError error_code = obj.error_code;
		// The field header goes out before the switch chooses the number, so the value written
		// below directly follows it.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		// Each member maps to one fixed number; for example, DUPLICATE_TRANSACTION is written as
		// 42 and CRAFTING_FAILED as 66. The numbers 6, 41, 50 and 65 are never produced, matching
		// the gaps in the reading table.
		switch (error_code)
		{
		case ActionError.USER_NOT_LOGGED_IN:
			ProtoWriter.WriteInt32(1, writer);
			break;
		case ActionError.ACTION_UNSUPPORTED:
			ProtoWriter.WriteInt32(2, writer);
			break;
		case ActionError.INVALID_NICKNAME:
			ProtoWriter.WriteInt32(3, writer);
			break;
		case ActionError.INVALID_DEVICE_ID:
			ProtoWriter.WriteInt32(4, writer);
			break;
		case ActionError.DOUBLE_LOGIN:
			ProtoWriter.WriteInt32(5, writer);
			break;
		case ActionError.BAD_CREDENTIALS:
			ProtoWriter.WriteInt32(7, writer);
			break;
		case ActionError.MAP_NOT_JOINED:
			ProtoWriter.WriteInt32(8, writer);
			break;
		case ActionError.DOUBLE_JOIN_MAP:
			ProtoWriter.WriteInt32(9, writer);
			break;
		case ActionError.PLAYER_LIMIT_EXCEEDED:
			ProtoWriter.WriteInt32(10, writer);
			break;
		case ActionError.PLAYER_MOVE_FAILED:
			ProtoWriter.WriteInt32(11, writer);
			break;
		case ActionError.NONSUBSCRIBED_CHUNK:
			ProtoWriter.WriteInt32(12, writer);
			break;
		case ActionError.PUT_BLOCK_FAILED:
			ProtoWriter.WriteInt32(13, writer);
			break;
		case ActionError.INTERNAL_SERVER:
			ProtoWriter.WriteInt32(14, writer);
			break;
		case ActionError.INVALID_CHAT_MESSAGE:
			ProtoWriter.WriteInt32(15, writer);
			break;
		case ActionError.SUBSCRIBED_CHUNKS_LIMIT_REACHED:
			ProtoWriter.WriteInt32(16, writer);
			break;
		case ActionError.INVALID_HAND_ITEM_CHANGE:
			ProtoWriter.WriteInt32(17, writer);
			break;
		case ActionError.CANT_LOGOUT_ON_MAP:
			ProtoWriter.WriteInt32(18, writer);
			break;
		case ActionError.UNSUBSCRIBE_FROM_CURRENT_CHUNK:
			ProtoWriter.WriteInt32(19, writer);
			break;
		case ActionError.MOVE_STEP_EXCEEDED:
			ProtoWriter.WriteInt32(20, writer);
			break;
		case ActionError.INVALID_MOVE_TIME:
			ProtoWriter.WriteInt32(21, writer);
			break;
		case ActionError.INVALID_PLAYER_POSITION:
			ProtoWriter.WriteInt32(22, writer);
			break;
		case ActionError.MOVE_SPEED_EXCEEDED:
			ProtoWriter.WriteInt32(23, writer);
			break;
		case ActionError.PURCHASE_LIMIT_REACHED:
			ProtoWriter.WriteInt32(24, writer);
			break;
		case ActionError.BANNED_USER:
			ProtoWriter.WriteInt32(25, writer);
			break;
		case ActionError.PERMANENTLY_BANNED_USER:
			ProtoWriter.WriteInt32(26, writer);
			break;
		case ActionError.BAD_WORD:
			ProtoWriter.WriteInt32(27, writer);
			break;
		case ActionError.SPAWN_ZONE_RESTRICTION:
			ProtoWriter.WriteInt32(28, writer);
			break;
		case ActionError.INVALID_BLOCK_INDEX:
			ProtoWriter.WriteInt32(29, writer);
			break;
		case ActionError.INVALID_BLOCK_TYPE:
			ProtoWriter.WriteInt32(30, writer);
			break;
		case ActionError.INVALID_BLOCK_DATA:
			ProtoWriter.WriteInt32(31, writer);
			break;
		case ActionError.PUT_BLOCK_DISTANCE_EXCEEDED:
			ProtoWriter.WriteInt32(32, writer);
			break;
		case ActionError.BASEMENT_NOT_SPECIFIED:
			ProtoWriter.WriteInt32(33, writer);
			break;
		case ActionError.ILLEGAL_BLOCK_POSITION:
			ProtoWriter.WriteInt32(34, writer);
			break;
		case ActionError.INVALID_BASEMENT:
			ProtoWriter.WriteInt32(35, writer);
			break;
		case ActionError.INVALID_PLACEMENT:
			ProtoWriter.WriteInt32(36, writer);
			break;
		case ActionError.IMMUTABLE_BLOCK:
			ProtoWriter.WriteInt32(37, writer);
			break;
		case ActionError.IMMUTABLE_BLOCK_POSITION:
			ProtoWriter.WriteInt32(38, writer);
			break;
		case ActionError.INSUFFICIENT_FUNDS:
			ProtoWriter.WriteInt32(39, writer);
			break;
		case ActionError.PRIVATE_CHUNK_RESTRICTION:
			ProtoWriter.WriteInt32(40, writer);
			break;
		case ActionError.DUPLICATE_TRANSACTION:
			ProtoWriter.WriteInt32(42, writer);
			break;
		case ActionError.USER_NOT_FOUND:
			ProtoWriter.WriteInt32(43, writer);
			break;
		case ActionError.DB_TRANSACTION_FAILED:
			ProtoWriter.WriteInt32(44, writer);
			break;
		case ActionError.ILLEGAL_COINS_VALUE:
			ProtoWriter.WriteInt32(45, writer);
			break;
		case ActionError.INVALID_TRANSACTION_ID:
			ProtoWriter.WriteInt32(46, writer);
			break;
		case ActionError.FORBIDDEN_RENT_ZONE:
			ProtoWriter.WriteInt32(47, writer);
			break;
		case ActionError.INVALID_REMOTE_SERVICE_RESPONSE:
			ProtoWriter.WriteInt32(48, writer);
			break;
		case ActionError.INVALID_PURCHASE_RECEIPT:
			ProtoWriter.WriteInt32(49, writer);
			break;
		case ActionError.INVALID_REQUEST:
			ProtoWriter.WriteInt32(51, writer);
			break;
		case ActionError.CONNECTION_ERROR:
			ProtoWriter.WriteInt32(52, writer);
			break;
		case ActionError.UNKNOWN_USER:
			ProtoWriter.WriteInt32(53, writer);
			break;
		case ActionError.UNUSABLE_BLOCK_USED:
			ProtoWriter.WriteInt32(54, writer);
			break;
		case ActionError.NEIGHBOUR_CHUNK_NOT_LOADED:
			ProtoWriter.WriteInt32(55, writer);
			break;
		case ActionError.PROTOCOL_SETUP_REQUIRED:
			ProtoWriter.WriteInt32(56, writer);
			break;
		case ActionError.DOUBLE_PROTOCOL_SETUP:
			ProtoWriter.WriteInt32(57, writer);
			break;
		case ActionError.UPDATE_REQUIRED:
			ProtoWriter.WriteInt32(58, writer);
			break;
		case ActionError.FACEBOOK_REMOTE:
			ProtoWriter.WriteInt32(59, writer);
			break;
		case ActionError.NEIGHBOUR_NOT_ON_MAP:
			ProtoWriter.WriteInt32(60, writer);
			break;
		case ActionError.INVALID_TELEPORT_POSITION:
			ProtoWriter.WriteInt32(61, writer);
			break;
		case ActionError.REMOTE_SERVICE_UNAVAILABLE:
			ProtoWriter.WriteInt32(62, writer);
			break;
		case ActionError.TOO_MANY_REQUESTS:
			ProtoWriter.WriteInt32(63, writer);
			break;
		case ActionError.ENTITY_NOT_FOUND:
			ProtoWriter.WriteInt32(64, writer);
			break;
		case ActionError.CRAFTING_FAILED:
			ProtoWriter.WriteInt32(66, writer);
			break;
		case ActionError.NOT_ENOUGH_INVENTORY_ITEMS:
			ProtoWriter.WriteInt32(67, writer);
			break;
		case ActionError.NOT_ENOUGH_INVENTORY_SPACE:
			ProtoWriter.WriteInt32(68, writer);
			break;
		case ActionError.INVENTORY_CONSTRAINT_VIOLATION:
			ProtoWriter.WriteInt32(69, writer);
			break;
		case ActionError.HIT_DISTANCE_EXCEEDED:
			ProtoWriter.WriteInt32(70, writer);
			break;
		case ActionError.INVALID_VITAL_STATUS:
			ProtoWriter.WriteInt32(71, writer);
			break;
		case ActionError.CANT_LEAVE_MAP_IN_BATTLE:
			ProtoWriter.WriteInt32(72, writer);
			break;
		case ActionError.PORTAL_IS_UNAVAILABLE:
			ProtoWriter.WriteInt32(73, writer);
			break;
		case ActionError.FIGHTING_IS_NOT_ALLOWED:
			ProtoWriter.WriteInt32(74, writer);
			break;
		case ActionError.PURCHASE_RECIPT_CANCELLED_OR_REFUND:
			ProtoWriter.WriteInt32(75, writer);
			break;
		case ActionError.DUPLICATE_NICKNAME:
			ProtoWriter.WriteInt32(76, writer);
			break;
		case ActionError.ITEM_STACK_VALIDATION_FAILED:
			ProtoWriter.WriteInt32(77, writer);
			break;
		case ActionError.NOT_READY_FOR_CHUNK_ACTIONS:
			ProtoWriter.WriteInt32(78, writer);
			break;
		case ActionError.OUTDATED_USER_INFO:
			ProtoWriter.WriteInt32(79, writer);
			break;
		case ActionError.ACCOUNT_LIMIT_REACHED:
			ProtoWriter.WriteInt32(80, writer);
			break;
		case ActionError.UNKNOWN_STANDARD_SKIN_ID:
			ProtoWriter.WriteInt32(81, writer);
			break;
		case ActionError.SKIN_NOT_PURCHASED:
			ProtoWriter.WriteInt32(82, writer);
			break;
		case ActionError.CHUNK_TITLE_TOO_LONG:
			ProtoWriter.WriteInt32(83, writer);
			break;
		case ActionError.IS_NOT_CHUNK_RENTER:
			ProtoWriter.WriteInt32(84, writer);
			break;
		case ActionError.APPLY_ITEM_TO_BLOCK_FAILED:
			ProtoWriter.WriteInt32(85, writer);
			break;
		case ActionError.DUPLICATE_TASK_REWARDING:
			ProtoWriter.WriteInt32(86, writer);
			break;
		case ActionError.UNKNOWN_ERROR1:
			ProtoWriter.WriteInt32(87, writer);
			break;
		case ActionError.UNKNOWN_ERROR2:
			ProtoWriter.WriteInt32(88, writer);
			break;
		case ActionError.UNKNOWN_ERROR3:
			ProtoWriter.WriteInt32(89, writer);
			break;
		case ActionError.UNKNOWN_ERROR4:
			ProtoWriter.WriteInt32(90, writer);
			break;
		case ActionError.UNKNOWN_ERROR5:
			ProtoWriter.WriteInt32(91, writer);
			break;
		case ActionError.UNKNOWN_ERROR6:
			ProtoWriter.WriteInt32(92, writer);
			break;
		case ActionError.UNKNOWN_ERROR7:
			ProtoWriter.WriteInt32(93, writer);
			break;
		case ActionError.UNKNOWN_ERROR8:
			ProtoWriter.WriteInt32(94, writer);
			break;
		// Any ActionError value without a case, such as an integer cast to the enum, goes to
		// ThrowEnumException with the writer and the value.
		default:
			ProtoWriter.ThrowEnumException(writer, error_code);
			break;
		}
		// Stored extension data follows the error code, as in the other Writes.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
}
