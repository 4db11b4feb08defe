using System;
using ProtoBuf;
using ProtoBuf.Meta;
using protocol;

public sealed partial class LorleTix : TypeModel
{
	/// <summary>
	/// Reads a pChangeSkinFailedEvent. Field 1 holds the error code as a protocol number, and every
	/// other field number is kept as extension data. When instance is null, an object is created
	/// only once the first field arrives, or at the end if none do.
	/// </summary>
	private static pChangeSkinFailedEvent Read(pChangeSkinFailedEvent instance, ProtoReader source)
	{
		// Starts at the enum default, but this value is stored only when field 1 is present.
		// Otherwise instance.error_code keeps whatever the object already held.
		ActionError error_code = default(ActionError);
		for (;;)
		{
			int num = source.ReadFieldHeader();
			// A header of zero or less means the end of this message's fields.
			if (num <= 0)
			{
				break;
			}
			if (num != 1)
			{
				if (instance == null)
				{
					instance = new pChangeSkinFailedEvent();
					// NoteObject registers the new object with the reader before any of its
					// contents are read, so reference tracking sees it under the right key.
					ProtoReader.NoteObject(instance, source);
				}
				// Unknown fields are kept on the instance so a later write can send them back
				// unchanged through AppendExtensionData.
				source.AppendExtensionData(instance);
			}
			else
			{
				if (instance == null)
				{
					pChangeSkinFailedEvent obj = new pChangeSkinFailedEvent();
					ProtoReader.NoteObject(obj, source);
					instance = obj;
				}
				int value = source.ReadInt32();
				switch (value)
				{
				case 1:
					error_code = ActionError.UNKNOWN_ERROR;
					break;
				case 2:
					error_code = ActionError.INVALID_MESSAGE;
					break;
				case 3:
					error_code = ActionError.INVALID_MESSAGE_CONTENT;
					break;
				case 4:
					error_code = ActionError.INCORRECT_PROTOCOL_VERSION;
					break;
				case 5:
					error_code = ActionError.INVALID_MESSAGE_TYPE;
					break;
				case 7:
					error_code = ActionError.NOT_YET_AUTHENTICATED;
					break;
				case 8:
					error_code = ActionError.ALREADY_AUTHENTICATED;
					break;
				case 9:
					error_code = ActionError.LOGIN_VERIFICATION_FAILED;
					break;
				case 10:
					error_code = ActionError.PING_FLOODING;
					break;
				case 11:
					error_code = ActionError.INVALID_UPDATE_INTERVAL;
					break;
				case 12:
					error_code = ActionError.UPDATE_FLOODING;
					break;
				case 13:
					error_code = ActionError.INVALID_LAYER;
					break;
				case 14:
					error_code = ActionError.INVALID_POSITION;
					break;
				case 15:
					error_code = ActionError.INVALID_ORIENTATION;
					break;
				case 16:
					error_code = ActionError.INVALID_GRAVITY_CHANGE;
					break;
				case 17:
					error_code = ActionError.INVALID_SPEED;
					break;
				case 18:
					error_code = ActionError.INVALID_SPEED_CHANGE;
					break;
				case 19:
					error_code = ActionError.INVALID_ACCELERATION;
					break;
				case 20:
					error_code = ActionError.INVALID_MOVEMENT_SPEED;
					break;
				case 21:
					error_code = ActionError.INVALID_TURN_SPEED;
					break;
				case 22:
					error_code = ActionError.INVALID_TELEPORT;
					break;
				case 23:
					error_code = ActionError.INVALID_PORTAL_ENTERED;
					break;
				case 24:
					error_code = ActionError.INVALID_DIALOG_OPTION;
					break;
				case 25:
					error_code = ActionError.REQUEST_FLOODING;
					break;
				case 26:
					error_code = ActionError.INVALID_CHAT;
					break;
				case 27:
					error_code = ActionError.EMOTE_FLOOD;
					break;
				case 28:
					error_code = ActionError.INVALID_EMOTE;
					break;
				case 29:
					error_code = ActionError.REQUIRES_ITEM;
					break;
				case 30:
					error_code = ActionError.REQUIRES_TOKEN;
					break;
				case 31:
					error_code = ActionError.INVALID_ITEM_DROP;
					break;
				case 32:
					error_code = ActionError.INVALID_ITEM_TRADE;
					break;
				case 33:
					error_code = ActionError.REQUIRES_ITEMS;
					break;
				case 34:
					error_code = ActionError.TOKENS_OVER_LIMIT;
					break;
				case 35:
					error_code = ActionError.CHAT_FLOODING;
					break;
				case 36:
					error_code = ActionError.EXCEEDS_SPAWN_RADIUS;
					break;
				case 37:
					error_code = ActionError.INVALID_DIALOG_SELECTION;
					break;
				case 38:
					error_code = ActionError.INVALID_PORTAL;
					break;
				case 39:
					error_code = ActionError.VIRTUAL_ITEM_NOT_ENOUGH_SPACE;
					break;
				case 40:
					error_code = ActionError.INVALID_REFERENCE_TO_ITEM;
					break;
				case 42:
					error_code = ActionError.REQUIRES_TOKENS;
					break;
				case 43:
					error_code = ActionError.INVALID_TOKEN_TRADE;
					break;
				case 44:
					error_code = ActionError.INVALID_TOKEN_DROP;
					break;
				case 45:
					error_code = ActionError.REQUIRES_LOWER_RIGHTS;
					break;
				case 46:
					error_code = ActionError.INVALID_REFERENCE_TO_PLAYER;
					break;
				case 47:
					error_code = ActionError.INVALID_TOKEN_NAME;
					break;
				case 48:
					error_code = ActionError.REQUIRES_TOKEN_OWNER;
					break;
				case 49:
					error_code = ActionError.INVALID_AVATAR;
					break;
				case 51:
					error_code = ActionError.INSUFFICIENT_ENERGY;
					break;
				case 52:
					error_code = ActionError.INVALID_ACTION;
					break;
				case 53:
					error_code = ActionError.EXCEED_INCUBATION_LIMIT;
					break;
				case 54:
					error_code = ActionError.INVALID_FLAG_COUNT;
					break;
				case 55:
					error_code = ActionError.INVALID_FLAG_NAME;
					break;
				case 56:
					error_code = ActionError.INVALID_FLAG_NUM_BYTES;
					break;
				case 57:
					error_code = ActionError.REQUIRES_TOKEN_TO_HAVE_BEEN_INCUBATED;
					break;
				case 58:
					error_code = ActionError.REQUIRES_TOKEN_TO_BE_CULTIVATED;
					break;
				case 59:
					error_code = ActionError.INVALID_FLAG_NUM_PAIRS;
					break;
				case 60:
					error_code = ActionError.INVALID_FLAG_PAIR;
					break;
				case 61:
					error_code = ActionError.INVALID_FLAG_KEY_LEN;
					break;
				case 62:
					error_code = ActionError.INVALID_FLAG_VALUE_LEN;
					break;
				case 63:
					error_code = ActionError.CULTIVATION_COOLDOWN_IN_EFFECT;
					break;
				case 64:
					error_code = ActionError.INVALID_OWNER_TIME_PER_DAY;
					break;
				case 66:
					error_code = ActionError.INVALID_GLOBAL_TIME_PER_DAY;
					break;
				case 67:
					error_code = ActionError.INVALID_MINIMUM_INCUBATED_TIME;
					break;
				case 68:
					error_code = ActionError.INVALID_TIME_UNTIL_CULTIVATED;
					break;
				case 69:
					error_code = ActionError.INVALID_CULTIVATED_COOLDOWN;
					break;
				case 70:
					error_code = ActionError.INVALID_TREASURE_NODE_FOUND_BY_GLOBAL_LIMIT;
					break;
				case 71:
					error_code = ActionError.INVALID_TREASURE_NODE_NOT_FOUND;
					break;
				case 72:
					error_code = ActionError.TREASURE_NODE_COOLDOWN_IN_EFFECT;
					break;
				case 73:
					error_code = ActionError.REQUIRES_KEY;
					break;
				case 74:
					error_code = ActionError.CANT_PICKUP_ITEM;
					break;
				case 75:
					error_code = ActionError.CANT_PICKUP_TOKEN;
					break;
				case 76:
					error_code = ActionError.NO_ACTION_REQUIRED;
					break;
				case 77:
					error_code = ActionError.INVALID_FBX_SCALE_TOO_LARGE;
					break;
				case 78:
					error_code = ActionError.INVALID_ACTION_ON_VIRTUAL_ITEM;
					break;
				case 79:
					error_code = ActionError.ITEM_CAN_ONLY_BE_CLAIMED_WITH_KEY;
					break;
				case 80:
					error_code = ActionError.OWNED_BY_UNIVERSE;
					break;
				case 81:
					error_code = ActionError.OWNED_BY_UNIVERSE_CANT_MODIFY_CONTENTS;
					break;
				case 82:
					error_code = ActionError.INVALID_CHALLENGE;
					break;
				case 83:
					error_code = ActionError.CHALLENGE_FAILED;
					break;
				case 84:
					error_code = ActionError.CHALLENGE_COOLDOWN_IN_EFFECT;
					break;
				case 85:
					error_code = ActionError.CHALLENGE_SUCCESS_COOLDOWN_IN_EFFECT;
					break;
				case 86:
					error_code = ActionError.REQUIRES_TOKEN_TO_HAVE_BEEN_INCUBATED_FOR_24_H;
					break;
				case 87:
					error_code = ActionError.REQUIRES_TOKEN_TO_HAVE_BEEN_NURTURED;
					break;
				case 88:
					error_code = ActionError.CULTIVATION_COOLDOWN_NOT_IN_EFFECT;
					break;
				case 89:
					error_code = ActionError.TOKEN_FLAGGED_FOR_FRIENDS_ONLY;
					break;
				case 90:
					error_code = ActionError.FAILED_LOGIN_THROTTLE;
					break;
				case 91:
					error_code = ActionError.INVALID_DISPLAY_NAME;
					break;
				case 92:
					error_code = ActionError.FETCH_ACCOUNT_FAILED;
					break;
				case 93:
					error_code = ActionError.MFA_NOT_CONFIGURED;
					break;
				case 94:
					error_code = ActionError.DIALOG_NOT_AVAILABLE;
					break;
				default:
					// Numbers with no case, such as 6, 41, 50, 65 or 0, throw here rather than
					// becoming an ActionError. This table must stay the exact inverse of the one
					// in Write(pChatFailedEvent).
					source.ThrowEnumException(typeof(ActionError), value);
					break;
				}
				// If field 1 appears more than once, each read overwrites the last, so the final
				// value wins.
				instance.error_code = error_code;
			}
		}
		// An empty message, with no fields at all, still returns a fresh registered object, so the
		// caller never gets null back.
		if (instance == null)
		{
			pChangeSkinFailedEvent obj = new pChangeSkinFailedEvent();
			ProtoReader.NoteObject(obj, source);
			instance = obj;
		}
		return instance;
	}

	/// <summary>
	/// Writes a pChangeSkinSucceededEvent. Field 1 is always written, even when skin is 0, so a
	/// reader always sees the field. Unknown fields kept from an earlier read are appended last.
	/// </summary>
	private static void Write(pChangeSkinSucceededEvent pk, ProtoWriter writer)
	{
		// Only the exact type is accepted. A subclass throws, because its extra members would have
		// no field numbers here.
		if (pk.GetType() != typeof(pChangeSkinSucceededEvent))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(pChangeSkinSucceededEvent), pk.GetType());
		}
		int num = pk.skin;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		// As a protobuf int32, a negative skin is sign-extended and takes ten bytes on the wire,
		// for example -1 takes ten bytes while 1 takes one.
		ProtoWriter.WriteInt32(num, writer);
		ProtoWriter.AppendExtensionData(pk, writer);
	}

	/// <summary>
	/// Reads a pChangeSkinSucceededEvent. Field 1 is skin and other fields become extension data.
	/// When instance is non-null, fields absent from the stream keep their existing values.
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
				// A repeated field 1 overwrites the earlier value, so the last one wins.
				instance.skin = source.ReadInt32();
			}
		}
		if (instance == null)
		{
			pChangeSkinSucceededEvent obj = new pChangeSkinSucceededEvent();
			ProtoReader.NoteObject(obj, source);
			instance = obj;
		}
		return instance;
	}

	/// <summary>
	/// Writes a pChatAction. A null message omits field 1 entirely, while an empty string still
	/// writes the field with zero length.
	/// </summary>
	private static void Write(pChatAction pk, ProtoWriter writer)
	{
		if (pk.GetType() != typeof(pChatAction))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(pChatAction), pk.GetType());
		}
		string text = pk.message;
		if (text != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		}
		ProtoWriter.AppendExtensionData(pk, writer);
	}

	/// <summary>
	/// Reads a pChatAction. Field 1 is the message and any other field becomes extension data.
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
				string text = source.ReadString();
				// A null read leaves any existing message in place rather than clearing it.
				if (text != null)
				{
					instance.message = text;
				}
			}
		}
		if (instance == null)
		{
			pChatAction obj = new pChatAction();
			ProtoReader.NoteObject(obj, source);
			instance = obj;
		}
		return instance;
	}

	/// <summary>
	/// Writes a pChatEvent. Field 1, user_id, is always written. Field 2, message, is skipped when
	/// null. Field 3, language, is written only when languageSpecified is true and language is
	/// non-null.
	/// </summary>
	private static void Write(pChatEvent pk, ProtoWriter writer)
	{
		if (pk.GetType() != typeof(pChatEvent))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(pChatEvent), pk.GetType());
		}
		long user_id = pk.user_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		// As a protobuf int64, a negative user_id takes ten bytes on the wire.
		ProtoWriter.WriteInt64(user_id, writer);
		string text = pk.message;
		if (text != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		}
		// languageSpecified controls presence on the wire apart from the value, so a language that
		// was never received is not sent back.
		if (pk.languageSpecified)
		{
			string text2 = pk.language;
			if (text2 != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(text2, writer);
			}
		}
		ProtoWriter.AppendExtensionData(pk, writer);
	}

	/// <summary>
	/// Reads a pChatEvent. Fields 1, 2 and 3 map to user_id, message and language, and any other
	/// number becomes extension data.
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
						string text = source.ReadString();
						if (text != null)
						{
							instance.language = text;
						}
						// languageSpecified is set even when the read string is null, so receiving
						// field 3 always marks language as present.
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
					string text = source.ReadString();
					// A null read keeps the previous message rather than clearing it.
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
				long user_id = source.ReadInt64();
				instance.user_id = user_id;
			}
		}
		if (instance == null)
		{
			pChatEvent obj = new pChatEvent();
			ProtoReader.NoteObject(obj, source);
			instance = obj;
		}
		return instance;
	}

	/// <summary>
	/// Writes a pChatFailedEvent. Field 1 is always written. The header is emitted before the
	/// switch, so an unmapped enum value throws after the header has already reached the writer's
	/// output.
	/// </summary>
	private static void Write(pChatFailedEvent pk, ProtoWriter writer)
	{
		if (pk.GetType() != typeof(pChatFailedEvent))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(pChatFailedEvent), pk.GetType());
		}
		ActionError error_code = pk.error_code;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		// Each ActionError maps to a fixed protocol number, with gaps at 6, 41, 50 and 65.
		// Changing any pair breaks compatibility with the other side and with the matching read
		// tables.
		switch (error_code)
		{
		case ActionError.UNKNOWN_ERROR:
			ProtoWriter.WriteInt32(1, writer);
			break;
		case ActionError.INVALID_MESSAGE:
			ProtoWriter.WriteInt32(2, writer);
			break;
		case ActionError.INVALID_MESSAGE_CONTENT:
			ProtoWriter.WriteInt32(3, writer);
			break;
		case ActionError.INCORRECT_PROTOCOL_VERSION:
			ProtoWriter.WriteInt32(4, writer);
			break;
		case ActionError.INVALID_MESSAGE_TYPE:
			ProtoWriter.WriteInt32(5, writer);
			break;
		case ActionError.NOT_YET_AUTHENTICATED:
			ProtoWriter.WriteInt32(7, writer);
			break;
		case ActionError.ALREADY_AUTHENTICATED:
			ProtoWriter.WriteInt32(8, writer);
			break;
		case ActionError.LOGIN_VERIFICATION_FAILED:
			ProtoWriter.WriteInt32(9, writer);
			break;
		case ActionError.PING_FLOODING:
			ProtoWriter.WriteInt32(10, writer);
			break;
		case ActionError.INVALID_UPDATE_INTERVAL:
			ProtoWriter.WriteInt32(11, writer);
			break;
		case ActionError.UPDATE_FLOODING:
			ProtoWriter.WriteInt32(12, writer);
			break;
		case ActionError.INVALID_LAYER:
			ProtoWriter.WriteInt32(13, writer);
			break;
		case ActionError.INVALID_POSITION:
			ProtoWriter.WriteInt32(14, writer);
			break;
		case ActionError.INVALID_ORIENTATION:
			ProtoWriter.WriteInt32(15, writer);
			break;
		case ActionError.INVALID_GRAVITY_CHANGE:
			ProtoWriter.WriteInt32(16, writer);
			break;
		case ActionError.INVALID_SPEED:
			ProtoWriter.WriteInt32(17, writer);
			break;
		case ActionError.INVALID_SPEED_CHANGE:
			ProtoWriter.WriteInt32(18, writer);
			break;
		case ActionError.INVALID_ACCELERATION:
			ProtoWriter.WriteInt32(19, writer);
			break;
		case ActionError.INVALID_MOVEMENT_SPEED:
			ProtoWriter.WriteInt32(20, writer);
			break;
		case ActionError.INVALID_TURN_SPEED:
			ProtoWriter.WriteInt32(21, writer);
			break;
		case ActionError.INVALID_TELEPORT:
			ProtoWriter.WriteInt32(22, writer);
			break;
		case ActionError.INVALID_PORTAL_ENTERED:
			ProtoWriter.WriteInt32(23, writer);
			break;
		case ActionError.INVALID_DIALOG_OPTION:
			ProtoWriter.WriteInt32(24, writer);
			break;
		case ActionError.REQUEST_FLOODING:
			ProtoWriter.WriteInt32(25, writer);
			break;
		case ActionError.INVALID_CHAT:
			ProtoWriter.WriteInt32(26, writer);
			break;
		case ActionError.EMOTE_FLOOD:
			ProtoWriter.WriteInt32(27, writer);
			break;
		case ActionError.INVALID_EMOTE:
			ProtoWriter.WriteInt32(28, writer);
			break;
		case ActionError.REQUIRES_ITEM:
			ProtoWriter.WriteInt32(29, writer);
			break;
		case ActionError.REQUIRES_TOKEN:
			ProtoWriter.WriteInt32(30, writer);
			break;
		case ActionError.INVALID_ITEM_DROP:
			ProtoWriter.WriteInt32(31, writer);
			break;
		case ActionError.INVALID_ITEM_TRADE:
			ProtoWriter.WriteInt32(32, writer);
			break;
		case ActionError.REQUIRES_ITEMS:
			ProtoWriter.WriteInt32(33, writer);
			break;
		case ActionError.TOKENS_OVER_LIMIT:
			ProtoWriter.WriteInt32(34, writer);
			break;
		case ActionError.CHAT_FLOODING:
			ProtoWriter.WriteInt32(35, writer);
			break;
		case ActionError.EXCEEDS_SPAWN_RADIUS:
			ProtoWriter.WriteInt32(36, writer);
			break;
		case ActionError.INVALID_DIALOG_SELECTION:
			ProtoWriter.WriteInt32(37, writer);
			break;
		case ActionError.INVALID_PORTAL:
			ProtoWriter.WriteInt32(38, writer);
			break;
		case ActionError.VIRTUAL_ITEM_NOT_ENOUGH_SPACE:
			ProtoWriter.WriteInt32(39, writer);
			break;
		case ActionError.INVALID_REFERENCE_TO_ITEM:
			ProtoWriter.WriteInt32(40, writer);
			break;
		case ActionError.REQUIRES_TOKENS:
			ProtoWriter.WriteInt32(42, writer);
			break;
		case ActionError.INVALID_TOKEN_TRADE:
			ProtoWriter.WriteInt32(43, writer);
			break;
		case ActionError.INVALID_TOKEN_DROP:
			ProtoWriter.WriteInt32(44, writer);
			break;
		case ActionError.REQUIRES_LOWER_RIGHTS:
			ProtoWriter.WriteInt32(45, writer);
			break;
		case ActionError.INVALID_REFERENCE_TO_PLAYER:
			ProtoWriter.WriteInt32(46, writer);
			break;
		case ActionError.INVALID_TOKEN_NAME:
			ProtoWriter.WriteInt32(47, writer);
			break;
		case ActionError.REQUIRES_TOKEN_OWNER:
			ProtoWriter.WriteInt32(48, writer);
			break;
		case ActionError.INVALID_AVATAR:
			ProtoWriter.WriteInt32(49, writer);
			break;
		case ActionError.INSUFFICIENT_ENERGY:
			ProtoWriter.WriteInt32(51, writer);
			break;
		case ActionError.INVALID_ACTION:
			ProtoWriter.WriteInt32(52, writer);
			break;
		case ActionError.EXCEED_INCUBATION_LIMIT:
			ProtoWriter.WriteInt32(53, writer);
			break;
		case ActionError.INVALID_FLAG_COUNT:
			ProtoWriter.WriteInt32(54, writer);
			break;
		case ActionError.INVALID_FLAG_NAME:
			ProtoWriter.WriteInt32(55, writer);
			break;
		case ActionError.INVALID_FLAG_NUM_BYTES:
			ProtoWriter.WriteInt32(56, writer);
			break;
		case ActionError.REQUIRES_TOKEN_TO_HAVE_BEEN_INCUBATED:
			ProtoWriter.WriteInt32(57, writer);
			break;
		case ActionError.REQUIRES_TOKEN_TO_BE_CULTIVATED:
			ProtoWriter.WriteInt32(58, writer);
			break;
		case ActionError.INVALID_FLAG_NUM_PAIRS:
			ProtoWriter.WriteInt32(59, writer);
			break;
		case ActionError.INVALID_FLAG_PAIR:
			ProtoWriter.WriteInt32(60, writer);
			break;
		case ActionError.INVALID_FLAG_KEY_LEN:
			ProtoWriter.WriteInt32(61, writer);
			break;
		case ActionError.INVALID_FLAG_VALUE_LEN:
			ProtoWriter.WriteInt32(62, writer);
			break;
		case ActionError.CULTIVATION_COOLDOWN_IN_EFFECT:
			ProtoWriter.WriteInt32(63, writer);
			break;
		case ActionError.INVALID_OWNER_TIME_PER_DAY:
			ProtoWriter.WriteInt32(64, writer);
			break;
		case ActionError.INVALID_GLOBAL_TIME_PER_DAY:
			ProtoWriter.WriteInt32(66, writer);
			break;
		case ActionError.INVALID_MINIMUM_INCUBATED_TIME:
			ProtoWriter.WriteInt32(67, writer);
			break;
		case ActionError.INVALID_TIME_UNTIL_CULTIVATED:
			ProtoWriter.WriteInt32(68, writer);
			break;
		case ActionError.INVALID_CULTIVATED_COOLDOWN:
			ProtoWriter.WriteInt32(69, writer);
			break;
		case ActionError.INVALID_TREASURE_NODE_FOUND_BY_GLOBAL_LIMIT:
			ProtoWriter.WriteInt32(70, writer);
			break;
		case ActionError.INVALID_TREASURE_NODE_NOT_FOUND:
			ProtoWriter.WriteInt32(71, writer);
			break;
		case ActionError.TREASURE_NODE_COOLDOWN_IN_EFFECT:
			ProtoWriter.WriteInt32(72, writer);
			break;
		case ActionError.REQUIRES_KEY:
			ProtoWriter.WriteInt32(73, writer);
			break;
		case ActionError.CANT_PICKUP_ITEM:
			ProtoWriter.WriteInt32(74, writer);
			break;
		case ActionError.CANT_PICKUP_TOKEN:
			ProtoWriter.WriteInt32(75, writer);
			break;
		case ActionError.NO_ACTION_REQUIRED:
			ProtoWriter.WriteInt32(76, writer);
			break;
		case ActionError.INVALID_FBX_SCALE_TOO_LARGE:
			ProtoWriter.WriteInt32(77, writer);
			break;
		case ActionError.INVALID_ACTION_ON_VIRTUAL_ITEM:
			ProtoWriter.WriteInt32(78, writer);
			break;
		case ActionError.ITEM_CAN_ONLY_BE_CLAIMED_WITH_KEY:
			ProtoWriter.WriteInt32(79, writer);
			break;
		case ActionError.OWNED_BY_UNIVERSE:
			ProtoWriter.WriteInt32(80, writer);
			break;
		case ActionError.OWNED_BY_UNIVERSE_CANT_MODIFY_CONTENTS:
			ProtoWriter.WriteInt32(81, writer);
			break;
		case ActionError.INVALID_CHALLENGE:
			ProtoWriter.WriteInt32(82, writer);
			break;
		case ActionError.CHALLENGE_FAILED:
			ProtoWriter.WriteInt32(83, writer);
			break;
		case ActionError.CHALLENGE_COOLDOWN_IN_EFFECT:
			ProtoWriter.WriteInt32(84, writer);
			break;
		case ActionError.CHALLENGE_SUCCESS_COOLDOWN_IN_EFFECT:
			ProtoWriter.WriteInt32(85, writer);
			break;
		case ActionError.REQUIRES_TOKEN_TO_HAVE_BEEN_INCUBATED_FOR_24_H:
			ProtoWriter.WriteInt32(86, writer);
			break;
		case ActionError.REQUIRES_TOKEN_TO_HAVE_BEEN_NURTURED:
			ProtoWriter.WriteInt32(87, writer);
			break;
		case ActionError.CULTIVATION_COOLDOWN_NOT_IN_EFFECT:
			ProtoWriter.WriteInt32(88, writer);
			break;
		case ActionError.TOKEN_FLAGGED_FOR_FRIENDS_ONLY:
			ProtoWriter.WriteInt32(89, writer);
			break;
		case ActionError.FAILED_LOGIN_THROTTLE:
			ProtoWriter.WriteInt32(90, writer);
			break;
		case ActionError.INVALID_DISPLAY_NAME:
			ProtoWriter.WriteInt32(91, writer);
			break;
		case ActionError.FETCH_ACCOUNT_FAILED:
			ProtoWriter.WriteInt32(92, writer);
			break;
		case ActionError.MFA_NOT_CONFIGURED:
			ProtoWriter.WriteInt32(93, writer);
			break;
		case ActionError.DIALOG_NOT_AVAILABLE:
			ProtoWriter.WriteInt32(94, writer);
			break;
		default:
			// Any ActionError value outside this table, including casts from arbitrary integers,
			// throws instead of writing a number.
			ProtoWriter.ThrowEnumException(writer, error_code);
			break;
		}
		// Unknown fields kept from an earlier read are written after the known ones.
		ProtoWriter.AppendExtensionData(pk, writer);
	}
}
