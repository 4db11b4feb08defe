/*
 * Decodes one protocol.pMessage from a protobuf-net ProtoReader by looping over field headers
 * until the reader reports that no fields are left. Field 1 is an int32 that must be one of 133
 * listed numbers, and it becomes value.type. Fields with those same numbers each hold a
 * length-delimited sub-message. Each sub-message is read by a typed Read overload between
 * StartSubItem and EndSubItem and stored on its own member. Any other field number is kept as
 * extension data rather than rejected. The message object is created on first need, so even empty
 * input yields an instance, and a caller-supplied instance is filled in place and returned.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class LorleTix : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Reads fields into value until ReadFieldHeader returns 0, then returns the message, which is
	/// never null. Fields may arrive in any order and any number of times, and each one overwrites
	/// the member it targets. If field 1 is repeated, the last type wins. A payload field replaces
	/// its stored payload whenever its overload returns non-null. Members absent from the wire keep
	/// whatever the passed-in object held. An unlisted type value ends the call with an exception
	/// partway through, leaving a caller-supplied object holding only the fields read before it.
	/// </summary>
	private static protocol.pMessage Read(protocol.pMessage value, global::ProtoBuf.ProtoReader source)
	{
		// Holds the decoded type between the number switch and the assignment to value.type. It
		// lives outside the loop, but a stale value cannot leak: every listed case assigns it and
		// the default case throws, so the assignment after the switch only ever sees a freshly
		// decoded number.
		protocol.pMessage.Type read = default(protocol.pMessage.Type);
		// Field number from the latest header. 0 means the current message, or the current
		// sub-item window, has ended.
		int field;
		// ReadFieldHeader also records the wire type that the following read call relies on, so
		// each branch must consume exactly one field's data before the loop asks for the next
		// header. Example: bytes 08 02 12 00 give field 1 (tag 8, varint) with value 2, then field
		// 2 (tag 18 = 2*8+2, length-delimited) with an empty body, then 0 at the end of input.
		while ((field = source.ReadFieldHeader()) > 0)
		{
			// Dispatch is by field number alone. The wire type is not compared here, so the
			// reading call inside each branch is what must agree with how the field was written.
			switch (field)
			{
				// Field 1 carries the type as a plain varint int32, with tag byte 0x08 (1*8+0).
				// Its number goes through an explicit list of accepted values rather than a direct
				// cast, so only listed numbers ever reach value.type.
				case 1:
					// The object is created at the first field that arrives, which lets the caller
					// pass null. Every branch repeats this check because any field may come first.
					if (((object)value) == null)
					{
						// NoteObject registers the new instance with the reader for protobuf-net's
						// object tracking. It runs as soon as the object exists, before any member
						// of it is read.
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					// ReadInt32 decodes the varint body. Values up to 127 take one byte; 128 and
					// above take two. For example, 130 arrives as 0x82 0x01, that is 2 + 1*128.
					int wireValue = source.ReadInt32();
					// Accepted numbers are 2 to 53, 129 to 190, 192 to 201 and 203 to 211: 52 + 62
					// + 10 + 9 = 133 values. Anything else falls to the default case and throws:
					// 0, 1, 54 to 128, 191, 202, negatives and numbers above 211. The same numbers
					// appear as payload field numbers in the outer switch. The two switches are
					// independent, so changing one list does not change the other.
					switch (wireValue)
					{
						// Each case casts back the number it matched, so the mapping is the
						// identity over the listed values. Its effect is to reject unlisted
						// numbers, not to renumber.
						case 2:
							// A one-byte body such as 0x02 lands here, giving type 2.
							read = (protocol.pMessage.Type)2;
							break;
						case 3:
							read = (protocol.pMessage.Type)3;
							break;
						case 4:
							read = (protocol.pMessage.Type)4;
							break;
						case 5:
							read = (protocol.pMessage.Type)5;
							break;
						case 6:
							read = (protocol.pMessage.Type)6;
							break;
						case 7:
							read = (protocol.pMessage.Type)7;
							break;
						case 8:
							read = (protocol.pMessage.Type)8;
							break;
						case 9:
							read = (protocol.pMessage.Type)9;
							break;
						case 10:
							read = (protocol.pMessage.Type)10;
							break;
						case 11:
							read = (protocol.pMessage.Type)11;
							break;
						case 12:
							read = (protocol.pMessage.Type)12;
							break;
						case 13:
							read = (protocol.pMessage.Type)13;
							break;
						case 14:
							read = (protocol.pMessage.Type)14;
							break;
						case 15:
							read = (protocol.pMessage.Type)15;
							break;
						case 16:
							read = (protocol.pMessage.Type)16;
							break;
						case 17:
							read = (protocol.pMessage.Type)17;
							break;
						case 18:
							read = (protocol.pMessage.Type)18;
							break;
						case 19:
							read = (protocol.pMessage.Type)19;
							break;
						case 20:
							read = (protocol.pMessage.Type)20;
							break;
						case 21:
							read = (protocol.pMessage.Type)21;
							break;
						case 22:
							read = (protocol.pMessage.Type)22;
							break;
						case 23:
							read = (protocol.pMessage.Type)23;
							break;
						case 24:
							read = (protocol.pMessage.Type)24;
							break;
						case 25:
							read = (protocol.pMessage.Type)25;
							break;
						case 26:
							read = (protocol.pMessage.Type)26;
							break;
						case 27:
							read = (protocol.pMessage.Type)27;
							break;
						case 28:
							read = (protocol.pMessage.Type)28;
							break;
						case 29:
							read = (protocol.pMessage.Type)29;
							break;
						case 30:
							read = (protocol.pMessage.Type)30;
							break;
						case 31:
							read = (protocol.pMessage.Type)31;
							break;
						case 32:
							read = (protocol.pMessage.Type)32;
							break;
						case 33:
							read = (protocol.pMessage.Type)33;
							break;
						case 34:
							read = (protocol.pMessage.Type)34;
							break;
						case 35:
							read = (protocol.pMessage.Type)35;
							break;
						case 36:
							read = (protocol.pMessage.Type)36;
							break;
						case 37:
							read = (protocol.pMessage.Type)37;
							break;
						case 38:
							read = (protocol.pMessage.Type)38;
							break;
						case 39:
							read = (protocol.pMessage.Type)39;
							break;
						case 40:
							read = (protocol.pMessage.Type)40;
							break;
						case 41:
							read = (protocol.pMessage.Type)41;
							break;
						case 42:
							read = (protocol.pMessage.Type)42;
							break;
						case 43:
							read = (protocol.pMessage.Type)43;
							break;
						case 44:
							read = (protocol.pMessage.Type)44;
							break;
						case 45:
							read = (protocol.pMessage.Type)45;
							break;
						case 46:
							read = (protocol.pMessage.Type)46;
							break;
						case 47:
							read = (protocol.pMessage.Type)47;
							break;
						case 48:
							read = (protocol.pMessage.Type)48;
							break;
						case 49:
							read = (protocol.pMessage.Type)49;
							break;
						case 50:
							read = (protocol.pMessage.Type)50;
							break;
						case 51:
							read = (protocol.pMessage.Type)51;
							break;
						case 52:
							read = (protocol.pMessage.Type)52;
							break;
						// 53 (0x35 on the wire) is the last of the low range. 54 through 128 are
						// not listed and throw, even though most of them would fit in a single
						// varint byte.
						case 53:
							read = (protocol.pMessage.Type)53;
							break;
						// 129 opens the high range and is encoded in two bytes, 0x81 0x01 (1 +
						// 1*128).
						case 129:
							read = (protocol.pMessage.Type)129;
							break;
						case 130:
							read = (protocol.pMessage.Type)130;
							break;
						case 131:
							read = (protocol.pMessage.Type)131;
							break;
						case 132:
							read = (protocol.pMessage.Type)132;
							break;
						case 133:
							read = (protocol.pMessage.Type)133;
							break;
						case 134:
							read = (protocol.pMessage.Type)134;
							break;
						case 135:
							read = (protocol.pMessage.Type)135;
							break;
						case 136:
							read = (protocol.pMessage.Type)136;
							break;
						case 137:
							read = (protocol.pMessage.Type)137;
							break;
						case 138:
							read = (protocol.pMessage.Type)138;
							break;
						case 139:
							read = (protocol.pMessage.Type)139;
							break;
						case 140:
							read = (protocol.pMessage.Type)140;
							break;
						case 141:
							read = (protocol.pMessage.Type)141;
							break;
						case 142:
							read = (protocol.pMessage.Type)142;
							break;
						case 143:
							read = (protocol.pMessage.Type)143;
							break;
						case 144:
							read = (protocol.pMessage.Type)144;
							break;
						case 145:
							read = (protocol.pMessage.Type)145;
							break;
						case 146:
							read = (protocol.pMessage.Type)146;
							break;
						case 147:
							read = (protocol.pMessage.Type)147;
							break;
						case 148:
							read = (protocol.pMessage.Type)148;
							break;
						case 149:
							read = (protocol.pMessage.Type)149;
							break;
						case 150:
							read = (protocol.pMessage.Type)150;
							break;
						case 151:
							read = (protocol.pMessage.Type)151;
							break;
						case 152:
							read = (protocol.pMessage.Type)152;
							break;
						case 153:
							read = (protocol.pMessage.Type)153;
							break;
						case 154:
							read = (protocol.pMessage.Type)154;
							break;
						case 155:
							read = (protocol.pMessage.Type)155;
							break;
						case 156:
							read = (protocol.pMessage.Type)156;
							break;
						case 157:
							read = (protocol.pMessage.Type)157;
							break;
						case 158:
							read = (protocol.pMessage.Type)158;
							break;
						case 159:
							read = (protocol.pMessage.Type)159;
							break;
						case 160:
							read = (protocol.pMessage.Type)160;
							break;
						case 161:
							read = (protocol.pMessage.Type)161;
							break;
						case 162:
							read = (protocol.pMessage.Type)162;
							break;
						case 163:
							read = (protocol.pMessage.Type)163;
							break;
						case 164:
							read = (protocol.pMessage.Type)164;
							break;
						case 165:
							read = (protocol.pMessage.Type)165;
							break;
						case 166:
							read = (protocol.pMessage.Type)166;
							break;
						case 167:
							read = (protocol.pMessage.Type)167;
							break;
						case 168:
							read = (protocol.pMessage.Type)168;
							break;
						case 169:
							read = (protocol.pMessage.Type)169;
							break;
						case 170:
							read = (protocol.pMessage.Type)170;
							break;
						case 171:
							read = (protocol.pMessage.Type)171;
							break;
						case 172:
							read = (protocol.pMessage.Type)172;
							break;
						case 173:
							read = (protocol.pMessage.Type)173;
							break;
						case 174:
							read = (protocol.pMessage.Type)174;
							break;
						case 175:
							read = (protocol.pMessage.Type)175;
							break;
						case 176:
							read = (protocol.pMessage.Type)176;
							break;
						case 177:
							read = (protocol.pMessage.Type)177;
							break;
						case 178:
							read = (protocol.pMessage.Type)178;
							break;
						case 179:
							read = (protocol.pMessage.Type)179;
							break;
						case 180:
							read = (protocol.pMessage.Type)180;
							break;
						case 181:
							read = (protocol.pMessage.Type)181;
							break;
						case 182:
							read = (protocol.pMessage.Type)182;
							break;
						case 183:
							read = (protocol.pMessage.Type)183;
							break;
						case 184:
							read = (protocol.pMessage.Type)184;
							break;
						case 185:
							read = (protocol.pMessage.Type)185;
							break;
						case 186:
							read = (protocol.pMessage.Type)186;
							break;
						case 187:
							read = (protocol.pMessage.Type)187;
							break;
						case 188:
							read = (protocol.pMessage.Type)188;
							break;
						case 189:
							read = (protocol.pMessage.Type)189;
							break;
						// 190, encoded 0xBE 0x01, is accepted, but the next number 191 (0xBF 0x01)
						// is not and would throw.
						case 190:
							read = (protocol.pMessage.Type)190;
							break;
						// The accepted range resumes at 192 (0xC0 0x01) after the single gap at
						// 191.
						case 192:
							read = (protocol.pMessage.Type)192;
							break;
						case 193:
							read = (protocol.pMessage.Type)193;
							break;
						case 194:
							read = (protocol.pMessage.Type)194;
							break;
						case 195:
							read = (protocol.pMessage.Type)195;
							break;
						case 196:
							read = (protocol.pMessage.Type)196;
							break;
						case 197:
							read = (protocol.pMessage.Type)197;
							break;
						case 198:
							read = (protocol.pMessage.Type)198;
							break;
						case 199:
							read = (protocol.pMessage.Type)199;
							break;
						case 200:
							read = (protocol.pMessage.Type)200;
							break;
						// 201 (0xC9 0x01) is followed by another single gap: 202 is not listed.
						case 201:
							read = (protocol.pMessage.Type)201;
							break;
						// 203 resumes the range after the gap at 202 and runs to 211.
						case 203:
							read = (protocol.pMessage.Type)203;
							break;
						case 204:
							read = (protocol.pMessage.Type)204;
							break;
						case 205:
							read = (protocol.pMessage.Type)205;
							break;
						case 206:
							read = (protocol.pMessage.Type)206;
							break;
						case 207:
							read = (protocol.pMessage.Type)207;
							break;
						case 208:
							read = (protocol.pMessage.Type)208;
							break;
						case 209:
							read = (protocol.pMessage.Type)209;
							break;
						case 210:
							read = (protocol.pMessage.Type)210;
							break;
						// 211 is the highest accepted number, encoded 0xD3 0x01 (83 + 1*128). 212
						// and above throw.
						case 211:
							read = (protocol.pMessage.Type)211;
							break;
						// Reached only when field 1 is present with an unlisted number. A message
						// without field 1 never gets here and keeps whatever type the object
						// already had.
						default:
							// ThrowEnumException raises a ProtoException naming the enum type and
							// the offending number, so decoding stops here. The break after it is
							// not reached, and value.type is left unchanged.
							source.ThrowEnumException(typeof(protocol.pMessage.Type), wireValue);
							break;
					}
					// If field 1 appears more than once, this runs each time and the later number
					// wins.
					value.type = read;
					break;
				// Field 2, with tag 0x12 (2*8+2), is the first length-delimited payload. Every
				// payload case from here through 211 repeats the same steps: ensure value exists,
				// open the sub-item, read the nested type, close the sub-item, then store the
				// result if it is non-null.
				case 2:
					if (((object)value) == null)
					{
						// This is the same lazy creation as for field 1. A message whose first
						// field is a payload gets its object here.
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					// StartSubItem reads the length prefix and limits the reader to that many
					// bytes, returning a token that remembers the outer limit. Example: 12 03
					// followed by three body bytes opens a 3-byte window. The nested Read then
					// sees ReadFieldHeader return 0 after those three bytes instead of running on
					// into the next outer field.
					global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// The current member is handed to the typed overload, so any earlier payload
					// of this field is available to it. The overload runs entirely inside the
					// window opened above.
					protocol.pPlayerMoveAction player_move_action = Read(value.player_move_action, source);
					// EndSubItem takes the token from the matching StartSubItem and restores the
					// outer limit. The open and close calls must stay paired around the nested
					// Read, because the outer loop's next ReadFieldHeader depends on that restored
					// limit.
					global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
					// A null result leaves the stored member untouched rather than clearing it, so
					// an earlier payload for this field survives a nested read that yields
					// nothing.
					if (((object)player_move_action) != null)
					{
						value.player_move_action = player_move_action;
					}
					break;
				// Field 3 starts with tag byte 0x1A (3*8+2). The low three bits, 2, mark a
				// length-delimited field whose prefix StartSubItem consumes.
				case 3:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					// Each case declares its token and payload local under a distinct name because
					// all switch sections share one declaration space in C#. Reusing token2
					// here would not compile. For the same reason wireValue, declared in the type
					// case, is in scope but unassigned in every other section.
					global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pPutBlockAction put_block_action = Read(value.put_block_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token3, source);
					if (((object)put_block_action) != null)
					{
						value.put_block_action = put_block_action;
					}
					break;
				// Field 4's tag is 0x22 (34 = 4*8+2). Decoding works in reverse: 34 >> 3 gives
				// field 4, and 34 & 7 gives wire type 2.
				case 4:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pSubscribeChunksAction subscribe_chunks_action = Read(value.subscribe_chunks_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token4, source);
					if (((object)subscribe_chunks_action) != null)
					{
						value.subscribe_chunks_action = subscribe_chunks_action;
					}
					break;
				// Field 5, tag 0x2A. Storing this payload does not clear any other payload member,
				// so one message can end up with several of them populated.
				case 5:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pLoginAction login_action = Read(value.login_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token5, source);
					if (((object)login_action) != null)
					{
						value.login_action = login_action;
					}
					break;
				// Field 6, tag 0x32. Nothing here compares the field number with value.type. A
				// message whose type is some other number still gets this member set if field 6 is
				// on the wire.
				case 6:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token6 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pSetupProtocolAction setup_protocol_action = Read(value.setup_protocol_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token6, source);
					if (((object)setup_protocol_action) != null)
					{
						value.setup_protocol_action = setup_protocol_action;
					}
					break;
				// Field 7, tag 0x3A (58 = 7*8+2).
				case 7:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token7 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pJoinMapAction join_map_action = Read(value.join_map_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token7, source);
					if (((object)join_map_action) != null)
					{
						value.join_map_action = join_map_action;
					}
					break;
				// Field 8, tag 0x42. A zero-length body (0x42 0x00) opens an empty window, so the
				// nested Read sees the end at once. Whatever it returns is stored only if it is
				// non-null.
				case 8:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token8 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pUnsubscribeChunksAction unsubscribe_chunks_action = Read(value.unsubscribe_chunks_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token8, source);
					if (((object)unsubscribe_chunks_action) != null)
					{
						value.unsubscribe_chunks_action = unsubscribe_chunks_action;
					}
					break;
				case 9:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token9 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pLeaveMapAction leave_map_action = Read(value.leave_map_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token9, source);
					if (((object)leave_map_action) != null)
					{
						value.leave_map_action = leave_map_action;
					}
					break;
				// Field 10, tag 0x52 (82 = 10*8+2).
				case 10:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token10 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pHandAction hand_action = Read(value.hand_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token10, source);
					if (((object)hand_action) != null)
					{
						value.hand_action = hand_action;
					}
					break;
				case 11:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token11 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pPingAction ping_action = Read(value.ping_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token11, source);
					if (((object)ping_action) != null)
					{
						value.ping_action = ping_action;
					}
					break;
				// Field 12, tag 0x62 (98).
				case 12:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token12 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pRegisterAction register_action = Read(value.register_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token12, source);
					if (((object)register_action) != null)
					{
						value.register_action = register_action;
					}
					break;
				// Field 13, tag 0x6A (106).
				case 13:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token13 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pChatAction chat_action = Read(value.chat_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token13, source);
					if (((object)chat_action) != null)
					{
						value.chat_action = chat_action;
					}
					break;
				case 14:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token14 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pLogoutAction logout_action = Read(value.logout_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token14, source);
					if (((object)logout_action) != null)
					{
						value.logout_action = logout_action;
					}
					break;
				// Field 15 is the highest field whose tag still fits in one byte: 15*8+2 = 122 =
				// 0x7A.
				case 15:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token15 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pRestoreUserSessionAction restore_user_session_action = Read(value.restore_user_session_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token15, source);
					if (((object)restore_user_session_action) != null)
					{
						value.restore_user_session_action = restore_user_session_action;
					}
					break;
				// From field 16 on, the tag needs two varint bytes: 16*8+2 = 130 is written 0x82
				// 0x01. This adds a byte on the wire but does not change how the case reads.
				case 16:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token16 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pRentChunksAction rent_chunks_action = Read(value.rent_chunks_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token16, source);
					if (((object)rent_chunks_action) != null)
					{
						value.rent_chunks_action = rent_chunks_action;
					}
					break;
				// Field 17, tag 138 = 0x8A 0x01 (10 + 1*128).
				case 17:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token17 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pUpdateHotbarAction update_hotbar_action = Read(value.update_hotbar_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token17, source);
					if (((object)update_hotbar_action) != null)
					{
						value.update_hotbar_action = update_hotbar_action;
					}
					break;
				case 18:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token18 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pChangeSkinAction change_skin_action = Read(value.change_skin_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token18, source);
					if (((object)change_skin_action) != null)
					{
						value.change_skin_action = change_skin_action;
					}
					break;
				case 19:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token19 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pChangeNicknameAction change_nickname_action = Read(value.change_nickname_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token19, source);
					if (((object)change_nickname_action) != null)
					{
						value.change_nickname_action = change_nickname_action;
					}
					break;
				// Field 20, tag 162, written 0xA2 0x01 (34 + 1*128).
				case 20:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token20 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pUseBlockAction use_block_action = Read(value.use_block_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token20, source);
					if (((object)use_block_action) != null)
					{
						value.use_block_action = use_block_action;
					}
					break;
				case 21:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token21 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pTeleportAction teleport_action = Read(value.teleport_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token21, source);
					if (((object)teleport_action) != null)
					{
						value.teleport_action = teleport_action;
					}
					break;
				case 22:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token22 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pCleanupRentedChunksAction cleanup_rented_chunks_action = Read(value.cleanup_rented_chunks_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token22, source);
					if (((object)cleanup_rented_chunks_action) != null)
					{
						value.cleanup_rented_chunks_action = cleanup_rented_chunks_action;
					}
					break;
				case 23:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token23 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pDisconnectAction disconnect_action = Read(value.disconnect_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token23, source);
					if (((object)disconnect_action) != null)
					{
						value.disconnect_action = disconnect_action;
					}
					break;
				// Field 24, tag 194, written 0xC2 0x01 (66 + 128).
				case 24:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token24 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pOpenBlockEntityAction open_block_entity_action = Read(value.open_block_entity_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token24, source);
					if (((object)open_block_entity_action) != null)
					{
						value.open_block_entity_action = open_block_entity_action;
					}
					break;
				case 25:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token25 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pCloseBlockEntityAction close_block_entity_action = Read(value.close_block_entity_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token25, source);
					if (((object)close_block_entity_action) != null)
					{
						value.close_block_entity_action = close_block_entity_action;
					}
					break;
				// Field 26, tag 210, written 0xD2 0x01 (82 + 128).
				case 26:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token26 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pMoveInventoryItemAction move_inventory_item_action = Read(value.move_inventory_item_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token26, source);
					if (((object)move_inventory_item_action) != null)
					{
						value.move_inventory_item_action = move_inventory_item_action;
					}
					break;
				case 27:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token27 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pPickItemAction pick_item_action = Read(value.pick_item_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token27, source);
					if (((object)pick_item_action) != null)
					{
						value.pick_item_action = pick_item_action;
					}
					break;
				// Field 28, tag 226, written 0xE2 0x01 (98 + 128).
				case 28:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token28 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pDropItemAction drop_item_action = Read(value.drop_item_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token28, source);
					if (((object)drop_item_action) != null)
					{
						value.drop_item_action = drop_item_action;
					}
					break;
				case 29:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token29 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pCraftItemAction craft_item_action = Read(value.craft_item_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token29, source);
					if (((object)craft_item_action) != null)
					{
						value.craft_item_action = craft_item_action;
					}
					break;
				case 30:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token30 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pChangeArmorAction change_armor_action = Read(value.change_armor_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token30, source);
					if (((object)change_armor_action) != null)
					{
						value.change_armor_action = change_armor_action;
					}
					break;
				// Field 31, tag 250, written 0xFA 0x01 (122 + 128). This is the last field whose
				// second tag byte is 0x01.
				case 31:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token31 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pRewardTaskAction reward_task_action = Read(value.reward_task_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token31, source);
					if (((object)reward_task_action) != null)
					{
						value.reward_task_action = reward_task_action;
					}
					break;
				// Field 32, tag 258, written 0x82 0x02 (2 + 2*128). The second byte steps up every
				// 16 fields.
				case 32:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token32 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pHitEntityAction hit_entity_action = Read(value.hit_entity_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token32, source);
					if (((object)hit_entity_action) != null)
					{
						value.hit_entity_action = hit_entity_action;
					}
					break;
				case 33:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token33 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pRespawnAction respawn_action = Read(value.respawn_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token33, source);
					if (((object)respawn_action) != null)
					{
						value.respawn_action = respawn_action;
					}
					break;
				case 34:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token34 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pFallDownAction fall_down_action = Read(value.fall_down_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token34, source);
					if (((object)fall_down_action) != null)
					{
						value.fall_down_action = fall_down_action;
					}
					break;
				// Field 35, tag 282, written 0x9A 0x02 (26 + 256).
				case 35:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token35 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pPlayerActivatedAction playerActivatedAction = Read(value.playerActivatedAction, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token35, source);
					if (((object)playerActivatedAction) != null)
					{
						value.playerActivatedAction = playerActivatedAction;
					}
					break;
				case 36:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token36 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pGetPortalStatusAction get_portal_status_action = Read(value.get_portal_status_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token36, source);
					if (((object)get_portal_status_action) != null)
					{
						value.get_portal_status_action = get_portal_status_action;
					}
					break;
				case 37:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token37 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pPlayerTestAction player_test_action = Read(value.player_test_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token37, source);
					if (((object)player_test_action) != null)
					{
						value.player_test_action = player_test_action;
					}
					break;
				// Field 38, tag 306, written 0xB2 0x02 (50 + 256).
				case 38:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token38 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pGooglePlayPurchaseAction google_play_purchase_action = Read(value.google_play_purchase_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token38, source);
					if (((object)google_play_purchase_action) != null)
					{
						value.google_play_purchase_action = google_play_purchase_action;
					}
					break;
				case 39:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token39 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pAppStorePurchaseAction app_store_purchase_action = Read(value.app_store_purchase_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token39, source);
					if (((object)app_store_purchase_action) != null)
					{
						value.app_store_purchase_action = app_store_purchase_action;
					}
					break;
				// Field 40, tag 322, written 0xC2 0x02 (66 + 256).
				case 40:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token40 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pAmazonPurchaseAction amazon_purchase_action = Read(value.amazon_purchase_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token40, source);
					if (((object)amazon_purchase_action) != null)
					{
						value.amazon_purchase_action = amazon_purchase_action;
					}
					break;
				case 41:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token41 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pExchangeAction exchange_action = Read(value.exchange_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token41, source);
					if (((object)exchange_action) != null)
					{
						value.exchange_action = exchange_action;
					}
					break;
				case 42:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token42 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pSuicideAction suicide_action = Read(value.suicide_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token42, source);
					if (((object)suicide_action) != null)
					{
						value.suicide_action = suicide_action;
					}
					break;
				case 43:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token43 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pSetChunkTitleAction set_chunk_title_action = Read(value.set_chunk_title_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token43, source);
					if (((object)set_chunk_title_action) != null)
					{
						value.set_chunk_title_action = set_chunk_title_action;
					}
					break;
				// Field 44, tag 354, written 0xE2 0x02 (98 + 256).
				case 44:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token44 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pApplyItemToBlockAction apply_item_to_block_action = Read(value.apply_item_to_block_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token44, source);
					if (((object)apply_item_to_block_action) != null)
					{
						value.apply_item_to_block_action = apply_item_to_block_action;
					}
					break;
				// Field 45, tag 362, written 0xEA 0x02 (106 + 256).
				case 45:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token45 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pApplyItemToEntityAction apply_item_to_entity_action = Read(value.apply_item_to_entity_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token45, source);
					if (((object)apply_item_to_entity_action) != null)
					{
						value.apply_item_to_entity_action = apply_item_to_entity_action;
					}
					break;
				case 46:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token46 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pConsumeHandItemAction consume_hand_item_action = Read(value.consume_hand_item_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token46, source);
					if (((object)consume_hand_item_action) != null)
					{
						value.consume_hand_item_action = consume_hand_item_action;
					}
					break;
				case 47:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token47 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pShootAction shoot_action = Read(value.shoot_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token47, source);
					if (((object)shoot_action) != null)
					{
						value.shoot_action = shoot_action;
					}
					break;
				// Field 48, tag 386, written 0x82 0x03 (2 + 3*128).
				case 48:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token48 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pFindUserAction find_user_action = Read(value.find_user_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token48, source);
					if (((object)find_user_action) != null)
					{
						value.find_user_action = find_user_action;
					}
					break;
				case 49:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token49 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pFriendshipRequestAction friendship_request_action = Read(value.friendship_request_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token49, source);
					if (((object)friendship_request_action) != null)
					{
						value.friendship_request_action = friendship_request_action;
					}
					break;
				// Field 50, tag 402, written 0x92 0x03 (18 + 384).
				case 50:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token50 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pFriendshipReplyAction friendship_reply_action = Read(value.friendship_reply_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token50, source);
					if (((object)friendship_reply_action) != null)
					{
						value.friendship_reply_action = friendship_reply_action;
					}
					break;
				case 51:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token51 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pCancelFriendshipAction cancel_friendship_action = Read(value.cancel_friendship_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token51, source);
					if (((object)cancel_friendship_action) != null)
					{
						value.cancel_friendship_action = cancel_friendship_action;
					}
					break;
				case 52:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token52 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pFriendChatAction friend_chat_action = Read(value.friend_chat_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token52, source);
					if (((object)friend_chat_action) != null)
					{
						value.friend_chat_action = friend_chat_action;
					}
					break;
				// Field 53, tag 426, written 0xAA 0x03 (42 + 384), is the last low payload. Fields
				// 54 to 128 go to the default case and are kept as extension data, whereas type
				// numbers in that same range throw.
				case 53:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token53 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pMovePrivateChestItemAction move_private_chest_item_action = Read(value.move_private_chest_item_action, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token53, source);
					if (((object)move_private_chest_item_action) != null)
					{
						value.move_private_chest_item_action = move_private_chest_item_action;
					}
					break;
				// Field 129 opens the high payload range. Its tag is 1034, written 0x8A 0x08 (10 +
				// 8*128). Decoding back, 1034 >> 3 = 129 and 1034 & 7 = 2.
				case 129:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token129 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pPlayerMoveEvent player_move_event = Read(value.player_move_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token129, source);
					if (((object)player_move_event) != null)
					{
						value.player_move_event = player_move_event;
					}
					break;
				// Field 130, tag 1042, written 0x92 0x08. Like every payload case, a repeat of
				// this field replaces the stored member when the overload returns non-null, so the
				// last non-null read wins.
				case 130:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token130 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pPutBlockEvent put_block_event = Read(value.put_block_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token130, source);
					if (((object)put_block_event) != null)
					{
						value.put_block_event = put_block_event;
					}
					break;
				// Field 131, tag 1050, written 0x9A 0x08 (26 + 1024).
				case 131:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token131 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pChunkDataEvent chunk_data_event = Read(value.chunk_data_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token131, source);
					if (((object)chunk_data_event) != null)
					{
						value.chunk_data_event = chunk_data_event;
					}
					break;
				case 132:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token132 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pSetupProtocolSucceededEvent setup_protocol_succeeded_event = Read(value.setup_protocol_succeeded_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token132, source);
					if (((object)setup_protocol_succeeded_event) != null)
					{
						value.setup_protocol_succeeded_event = setup_protocol_succeeded_event;
					}
					break;
				case 133:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token133 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pSetupProtocolFailedEvent setup_protocol_failed_event = Read(value.setup_protocol_failed_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token133, source);
					if (((object)setup_protocol_failed_event) != null)
					{
						value.setup_protocol_failed_event = setup_protocol_failed_event;
					}
					break;
				case 134:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token134 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pLoginSucceededEvent login_succeeded_event = Read(value.login_succeeded_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token134, source);
					if (((object)login_succeeded_event) != null)
					{
						value.login_succeeded_event = login_succeeded_event;
					}
					break;
				// Field 135, tag 1082, written 0xBA 0x08 (58 + 1024).
				case 135:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token135 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pLoginFailedEvent login_failed_event = Read(value.login_failed_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token135, source);
					if (((object)login_failed_event) != null)
					{
						value.login_failed_event = login_failed_event;
					}
					break;
				case 136:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token136 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pJoinMapSucceededEvent join_map_succeeded_event = Read(value.join_map_succeeded_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token136, source);
					if (((object)join_map_succeeded_event) != null)
					{
						value.join_map_succeeded_event = join_map_succeeded_event;
					}
					break;
				case 137:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token137 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pJoinMapFailedEvent join_map_failed_event = Read(value.join_map_failed_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token137, source);
					if (((object)join_map_failed_event) != null)
					{
						value.join_map_failed_event = join_map_failed_event;
					}
					break;
				case 138:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token138 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pActionFailedEvent action_failed_event = Read(value.action_failed_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token138, source);
					if (((object)action_failed_event) != null)
					{
						value.action_failed_event = action_failed_event;
					}
					break;
				case 139:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token139 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pHandEvent hand_event = Read(value.hand_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token139, source);
					if (((object)hand_event) != null)
					{
						value.hand_event = hand_event;
					}
					break;
				// Field 140, tag 1122, written 0xE2 0x08 (98 + 1024).
				case 140:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token140 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pPlayerUpdatedEvent player_updated_event = Read(value.player_updated_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token140, source);
					if (((object)player_updated_event) != null)
					{
						value.player_updated_event = player_updated_event;
					}
					break;
				case 141:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token141 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pPlayerRemovedEvent player_removed_event = Read(value.player_removed_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token141, source);
					if (((object)player_removed_event) != null)
					{
						value.player_removed_event = player_removed_event;
					}
					break;
				case 142:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token142 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pPingEvent ping_event = Read(value.ping_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token142, source);
					if (((object)ping_event) != null)
					{
						value.ping_event = ping_event;
					}
					break;
				case 143:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token143 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pRegisterSucceededEvent register_succeeded_event = Read(value.register_succeeded_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token143, source);
					if (((object)register_succeeded_event) != null)
					{
						value.register_succeeded_event = register_succeeded_event;
					}
					break;
				case 144:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token144 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pRegisterFailedEvent register_failed_event = Read(value.register_failed_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token144, source);
					if (((object)register_failed_event) != null)
					{
						value.register_failed_event = register_failed_event;
					}
					break;
				// Field 145, tag 1162, written 0x8A 0x09 (10 + 9*128).
				case 145:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token145 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pChatEvent chat_event = Read(value.chat_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token145, source);
					if (((object)chat_event) != null)
					{
						value.chat_event = chat_event;
					}
					break;
				case 146:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token146 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pChatFailedEvent chat_failed_event = Read(value.chat_failed_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token146, source);
					if (((object)chat_failed_event) != null)
					{
						value.chat_failed_event = chat_failed_event;
					}
					break;
				case 147:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token147 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pSubscribeChunksFailedEvent subscribe_chunks_failed_event = Read(value.subscribe_chunks_failed_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token147, source);
					if (((object)subscribe_chunks_failed_event) != null)
					{
						value.subscribe_chunks_failed_event = subscribe_chunks_failed_event;
					}
					break;
				case 148:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token148 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pHandActionFailedEvent hand_action_failed_event = Read(value.hand_action_failed_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token148, source);
					if (((object)hand_action_failed_event) != null)
					{
						value.hand_action_failed_event = hand_action_failed_event;
					}
					break;
				case 149:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token149 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pPositionChangedEvent position_changed_event = Read(value.position_changed_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token149, source);
					if (((object)position_changed_event) != null)
					{
						value.position_changed_event = position_changed_event;
					}
					break;
				// Field 150, tag 1202, written 0xB2 0x09 (50 + 1152).
				case 150:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token150 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pPutBlockFailedEvent put_block_failed_event = Read(value.put_block_failed_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token150, source);
					if (((object)put_block_failed_event) != null)
					{
						value.put_block_failed_event = put_block_failed_event;
					}
					break;
				case 151:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token151 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pPlayerMoveFailedEvent player_move_failed_event = Read(value.player_move_failed_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token151, source);
					if (((object)player_move_failed_event) != null)
					{
						value.player_move_failed_event = player_move_failed_event;
					}
					break;
				case 152:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token152 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pLogoutSucceededEvent logout_succeeded_event = Read(value.logout_succeeded_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token152, source);
					if (((object)logout_succeeded_event) != null)
					{
						value.logout_succeeded_event = logout_succeeded_event;
					}
					break;
				case 153:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token153 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pRemoteLogoutEvent remote_logout_event = Read(value.remote_logout_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token153, source);
					if (((object)remote_logout_event) != null)
					{
						value.remote_logout_event = remote_logout_event;
					}
					break;
				case 154:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token154 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pRestoreUserSessionSucceededEvent restore_user_session_succeeded_event = Read(value.restore_user_session_succeeded_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token154, source);
					if (((object)restore_user_session_succeeded_event) != null)
					{
						value.restore_user_session_succeeded_event = restore_user_session_succeeded_event;
					}
					break;
				// Field 155, tag 1242, written 0xDA 0x09 (90 + 1152).
				case 155:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token155 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pRestoreUserSessionFailedEvent restore_user_session_failed_event = Read(value.restore_user_session_failed_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token155, source);
					if (((object)restore_user_session_failed_event) != null)
					{
						value.restore_user_session_failed_event = restore_user_session_failed_event;
					}
					break;
				case 156:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token156 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pUserAccountUpdatedEvent user_account_updated_event = Read(value.user_account_updated_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token156, source);
					if (((object)user_account_updated_event) != null)
					{
						value.user_account_updated_event = user_account_updated_event;
					}
					break;
				case 157:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token157 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pMapLeftEvent map_left_event = Read(value.map_left_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token157, source);
					if (((object)map_left_event) != null)
					{
						value.map_left_event = map_left_event;
					}
					break;
				case 158:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token158 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pRentChunksSucceededEvent rent_chunks_succeeded_event = Read(value.rent_chunks_succeeded_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token158, source);
					if (((object)rent_chunks_succeeded_event) != null)
					{
						value.rent_chunks_succeeded_event = rent_chunks_succeeded_event;
					}
					break;
				case 159:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token159 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pRentChunksFailedEvent rent_chunks_failed_event = Read(value.rent_chunks_failed_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token159, source);
					if (((object)rent_chunks_failed_event) != null)
					{
						value.rent_chunks_failed_event = rent_chunks_failed_event;
					}
					break;
				// Field 160, tag 1282, written 0x82 0x0A (2 + 10*128).
				case 160:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token160 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pNotificationMessageEvent notification_message_event = Read(value.notification_message_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token160, source);
					if (((object)notification_message_event) != null)
					{
						value.notification_message_event = notification_message_event;
					}
					break;
				case 161:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token161 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pPurchaseSucceededEvent purchase_succeeded_event = Read(value.purchase_succeeded_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token161, source);
					if (((object)purchase_succeeded_event) != null)
					{
						value.purchase_succeeded_event = purchase_succeeded_event;
					}
					break;
				case 162:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token162 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pPurchaseFailedEvent purchase_failed_event = Read(value.purchase_failed_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token162, source);
					if (((object)purchase_failed_event) != null)
					{
						value.purchase_failed_event = purchase_failed_event;
					}
					break;
				case 163:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token163 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pChangeSkinSucceededEvent change_skin_succeeded_event = Read(value.change_skin_succeeded_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token163, source);
					if (((object)change_skin_succeeded_event) != null)
					{
						value.change_skin_succeeded_event = change_skin_succeeded_event;
					}
					break;
				case 164:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token164 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pChangeSkinFailedEvent change_skin_failed_event = Read(value.change_skin_failed_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token164, source);
					if (((object)change_skin_failed_event) != null)
					{
						value.change_skin_failed_event = change_skin_failed_event;
					}
					break;
				// Field 165, tag 1322, written 0xAA 0x0A (42 + 1280).
				case 165:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token165 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pChangeNicknameSucceededEvent change_nickname_succeeded_event = Read(value.change_nickname_succeeded_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token165, source);
					if (((object)change_nickname_succeeded_event) != null)
					{
						value.change_nickname_succeeded_event = change_nickname_succeeded_event;
					}
					break;
				case 166:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token166 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pChangeNicknameFailedEvent change_nickname_failed_event = Read(value.change_nickname_failed_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token166, source);
					if (((object)change_nickname_failed_event) != null)
					{
						value.change_nickname_failed_event = change_nickname_failed_event;
					}
					break;
				case 167:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token167 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pUseBlockFailedEvent use_block_failed_event = Read(value.use_block_failed_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token167, source);
					if (((object)use_block_failed_event) != null)
					{
						value.use_block_failed_event = use_block_failed_event;
					}
					break;
				case 168:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token168 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pTeleportSucceededEvent teleport_succeeded_event = Read(value.teleport_succeeded_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token168, source);
					if (((object)teleport_succeeded_event) != null)
					{
						value.teleport_succeeded_event = teleport_succeeded_event;
					}
					break;
				case 169:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token169 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pTeleportFailedEvent teleport_failed_event = Read(value.teleport_failed_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token169, source);
					if (((object)teleport_failed_event) != null)
					{
						value.teleport_failed_event = teleport_failed_event;
					}
					break;
				// Field 170, tag 1362, written 0xD2 0x0A (82 + 1280).
				case 170:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token170 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pUpdateTickEvent update_tick_event = Read(value.update_tick_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token170, source);
					if (((object)update_tick_event) != null)
					{
						value.update_tick_event = update_tick_event;
					}
					break;
				case 171:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token171 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pProductsUpdatedEvent products_updated_event = Read(value.products_updated_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token171, source);
					if (((object)products_updated_event) != null)
					{
						value.products_updated_event = products_updated_event;
					}
					break;
				case 172:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token172 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pCleanupRentedChunksSucceededEvent cleanup_rented_chunks_succeeded_event = Read(value.cleanup_rented_chunks_succeeded_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token172, source);
					if (((object)cleanup_rented_chunks_succeeded_event) != null)
					{
						value.cleanup_rented_chunks_succeeded_event = cleanup_rented_chunks_succeeded_event;
					}
					break;
				case 173:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token173 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pCleanupRentedChunksFailedEvent cleanup_rented_chunks_failed_event = Read(value.cleanup_rented_chunks_failed_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token173, source);
					if (((object)cleanup_rented_chunks_failed_event) != null)
					{
						value.cleanup_rented_chunks_failed_event = cleanup_rented_chunks_failed_event;
					}
					break;
				case 174:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token174 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pExplosionEvent explosion_event = Read(value.explosion_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token174, source);
					if (((object)explosion_event) != null)
					{
						value.explosion_event = explosion_event;
					}
					break;
				// Field 175, tag 1402, written 0xFA 0x0A (122 + 1280).
				case 175:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token175 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pUnsubscribeChunksFailedEvent unsubscribe_chunks_failed_event = Read(value.unsubscribe_chunks_failed_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token175, source);
					if (((object)unsubscribe_chunks_failed_event) != null)
					{
						value.unsubscribe_chunks_failed_event = unsubscribe_chunks_failed_event;
					}
					break;
				case 176:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token176 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pRewardTaskSucceededEvent reward_task_succeeded_event = Read(value.reward_task_succeeded_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token176, source);
					if (((object)reward_task_succeeded_event) != null)
					{
						value.reward_task_succeeded_event = reward_task_succeeded_event;
					}
					break;
				case 177:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token177 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pNicknameCorrectedEvent nickname_corrected_event = Read(value.nickname_corrected_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token177, source);
					if (((object)nickname_corrected_event) != null)
					{
						value.nickname_corrected_event = nickname_corrected_event;
					}
					break;
				case 178:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token178 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pFindUserSucceededEvent find_user_succeeded_event = Read(value.find_user_succeeded_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token178, source);
					if (((object)find_user_succeeded_event) != null)
					{
						value.find_user_succeeded_event = find_user_succeeded_event;
					}
					break;
				case 179:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token179 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pFriendshipRequestEvent friendship_request_event = Read(value.friendship_request_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token179, source);
					if (((object)friendship_request_event) != null)
					{
						value.friendship_request_event = friendship_request_event;
					}
					break;
				// Field 180, tag 1442, written 0xA2 0x0B (34 + 11*128).
				case 180:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token180 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pFriendshipReplyEvent friendship_reply_event = Read(value.friendship_reply_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token180, source);
					if (((object)friendship_reply_event) != null)
					{
						value.friendship_reply_event = friendship_reply_event;
					}
					break;
				case 181:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token181 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pFriendshipCancelledEvent friendship_cancelled_event = Read(value.friendship_cancelled_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token181, source);
					if (((object)friendship_cancelled_event) != null)
					{
						value.friendship_cancelled_event = friendship_cancelled_event;
					}
					break;
				case 182:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token182 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pFriendUpdatedEvent friend_updated_event = Read(value.friend_updated_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token182, source);
					if (((object)friend_updated_event) != null)
					{
						value.friend_updated_event = friend_updated_event;
					}
					break;
				case 183:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token183 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pFriendListEvent friend_list_event = Read(value.friend_list_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token183, source);
					if (((object)friend_list_event) != null)
					{
						value.friend_list_event = friend_list_event;
					}
					break;
				case 184:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token184 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pFriendChatEvent friend_chat_event = Read(value.friend_chat_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token184, source);
					if (((object)friend_chat_event) != null)
					{
						value.friend_chat_event = friend_chat_event;
					}
					break;
				// Field 185, tag 1482, written 0xCA 0x0B (74 + 1408).
				case 185:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token185 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pPrivateChestUpdatedEvent private_chest_updated_event = Read(value.private_chest_updated_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token185, source);
					if (((object)private_chest_updated_event) != null)
					{
						value.private_chest_updated_event = private_chest_updated_event;
					}
					break;
				case 186:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token186 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pMapRejoinedEvent map_rejoined_event = Read(value.map_rejoined_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token186, source);
					if (((object)map_rejoined_event) != null)
					{
						value.map_rejoined_event = map_rejoined_event;
					}
					break;
				case 187:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token187 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pBlockEntityOpenedEvent block_entity_opened_event = Read(value.block_entity_opened_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token187, source);
					if (((object)block_entity_opened_event) != null)
					{
						value.block_entity_opened_event = block_entity_opened_event;
					}
					break;
				case 188:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token188 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pInventoryUpdatedEvent inventory_updated_event = Read(value.inventory_updated_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token188, source);
					if (((object)inventory_updated_event) != null)
					{
						value.inventory_updated_event = inventory_updated_event;
					}
					break;
				case 189:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token189 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pOpenBlockEntityFailedEvent open_block_entity_failed_event = Read(value.open_block_entity_failed_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token189, source);
					if (((object)open_block_entity_failed_event) != null)
					{
						value.open_block_entity_failed_event = open_block_entity_failed_event;
					}
					break;
				// Field 190, tag 1522, written 0xF2 0x0B (114 + 1408). Field 191 has no case and
				// goes to the default case, matching the gap in the type list.
				case 190:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token190 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pBlockEntityClosedEvent block_entity_closed_event = Read(value.block_entity_closed_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token190, source);
					if (((object)block_entity_closed_event) != null)
					{
						value.block_entity_closed_event = block_entity_closed_event;
					}
					break;
				// Field 192, tag 1538, written 0x82 0x0C (2 + 12*128), resumes the payload range
				// after the gap at 191.
				case 192:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token192 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pMapEntityRemovedEvent map_entity_removed_event = Read(value.map_entity_removed_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token192, source);
					if (((object)map_entity_removed_event) != null)
					{
						value.map_entity_removed_event = map_entity_removed_event;
					}
					break;
				case 193:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token193 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pMapEntityUpdatedEvent map_entity_updated_event = Read(value.map_entity_updated_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token193, source);
					if (((object)map_entity_updated_event) != null)
					{
						value.map_entity_updated_event = map_entity_updated_event;
					}
					break;
				case 194:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token194 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pPlayerInfoUpdatedEvent player_info_updated_event = Read(value.player_info_updated_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token194, source);
					if (((object)player_info_updated_event) != null)
					{
						value.player_info_updated_event = player_info_updated_event;
					}
					break;
				case 195:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token195 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pEntityDamagedEvent entity_damaged_event = Read(value.entity_damaged_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token195, source);
					if (((object)entity_damaged_event) != null)
					{
						value.entity_damaged_event = entity_damaged_event;
					}
					break;
				// Field 196, tag 1570, written 0xA2 0x0C (34 + 1536).
				case 196:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token196 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pWeatherUpdatedEvent weather_updated_event = Read(value.weather_updated_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token196, source);
					if (((object)weather_updated_event) != null)
					{
						value.weather_updated_event = weather_updated_event;
					}
					break;
				case 197:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token197 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pBlockEntityUpdatedEvent block_entity_updated_event = Read(value.block_entity_updated_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token197, source);
					if (((object)block_entity_updated_event) != null)
					{
						value.block_entity_updated_event = block_entity_updated_event;
					}
					break;
				case 198:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token198 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pPickItemFailedEvent pick_item_failed_event = Read(value.pick_item_failed_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token198, source);
					if (((object)pick_item_failed_event) != null)
					{
						value.pick_item_failed_event = pick_item_failed_event;
					}
					break;
				case 199:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token199 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pPortalStatusEvent portal_status_event = Read(value.portal_status_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token199, source);
					if (((object)portal_status_event) != null)
					{
						value.portal_status_event = portal_status_event;
					}
					break;
				case 200:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token200 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pPlayerTestEvent player_test_event = Read(value.player_test_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token200, source);
					if (((object)player_test_event) != null)
					{
						value.player_test_event = player_test_event;
					}
					break;
				// Field 201, tag 1610, written 0xCA 0x0C (74 + 1536). Field 202 has no case and is
				// kept as extension data.
				case 201:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token201 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pCraftingSucceededEvent crafting_succeeded_event = Read(value.crafting_succeeded_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token201, source);
					if (((object)crafting_succeeded_event) != null)
					{
						value.crafting_succeeded_event = crafting_succeeded_event;
					}
					break;
				// Field 203, tag 1626, written 0xDA 0x0C (90 + 1536), resumes the range after the
				// gap at 202.
				case 203:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token203 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pExchangeSucceededEvent exchange_succeeded_event = Read(value.exchange_succeeded_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token203, source);
					if (((object)exchange_succeeded_event) != null)
					{
						value.exchange_succeeded_event = exchange_succeeded_event;
					}
					break;
				case 204:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token204 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pExchangeFailedEvent exchange_failed_event = Read(value.exchange_failed_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token204, source);
					if (((object)exchange_failed_event) != null)
					{
						value.exchange_failed_event = exchange_failed_event;
					}
					break;
				// Field 205, tag 1642, written 0xEA 0x0C (106 + 1536).
				case 205:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token205 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pCraftingFailedEvent crafting_failed_event = Read(value.crafting_failed_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token205, source);
					if (((object)crafting_failed_event) != null)
					{
						value.crafting_failed_event = crafting_failed_event;
					}
					break;
				case 206:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token206 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pSetChunkTitleSucceededEvent set_chunk_title_succeeded_event = Read(value.set_chunk_title_succeeded_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token206, source);
					if (((object)set_chunk_title_succeeded_event) != null)
					{
						value.set_chunk_title_succeeded_event = set_chunk_title_succeeded_event;
					}
					break;
				case 207:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token207 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pSetChunkTitleFailedEvent set_chunk_title_failed_event = Read(value.set_chunk_title_failed_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token207, source);
					if (((object)set_chunk_title_failed_event) != null)
					{
						value.set_chunk_title_failed_event = set_chunk_title_failed_event;
					}
					break;
				// Field 208, tag 1666, written 0x82 0x0D (2 + 13*128).
				case 208:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token208 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pBonusGrantedEvent bonus_granted_event = Read(value.bonus_granted_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token208, source);
					if (((object)bonus_granted_event) != null)
					{
						value.bonus_granted_event = bonus_granted_event;
					}
					break;
				// Field 209, tag 1674, written 0x8A 0x0D.
				case 209:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token209 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pLeaveMapFailedEvent leave_map_failed_event = Read(value.leave_map_failed_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token209, source);
					if (((object)leave_map_failed_event) != null)
					{
						value.leave_map_failed_event = leave_map_failed_event;
					}
					break;
				// Field 210, tag 1682, written 0x92 0x0D.
				case 210:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token210 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pMoveInventoryItemFailedEvent move_inventory_item_failed_event = Read(value.move_inventory_item_failed_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token210, source);
					if (((object)move_inventory_item_failed_event) != null)
					{
						value.move_inventory_item_failed_event = move_inventory_item_failed_event;
					}
					break;
				// Field 211 is the highest payload field. Its tag is 1690, written 0x9A 0x0D (26 +
				// 1664), and it decodes back as 1690 >> 3 = 211 and 1690 & 7 = 2.
				case 211:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					global::ProtoBuf.SubItemToken token211 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.pSplashEvent splash_event = Read(value.splash_event, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token211, source);
					if (((object)splash_event) != null)
					{
						value.splash_event = splash_event;
					}
					break;
				// Unlisted field numbers are not an error: 54 to 128, 191, 202 and anything above
				// 211 land here whatever their wire type. The message is still created first, so a
				// message made only of unknown fields returns an object.
				default:
					if (((object)value) == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
					}
					// AppendExtensionData copies this field's raw bytes into the message's
					// extension storage, which keeps unknown fields with the message. Decoding
					// then continues with the next header.
					source.AppendExtensionData(value);
					break;
			}
		}
		// value is still null here only when no field was read at all, as with zero-length input.
		// Creating it here is what guarantees a non-null return.
		if (((object)value) == null)
		{
			global::ProtoBuf.ProtoReader.NoteObject((object)(value = new protocol.pMessage()), source );
		}
		// Returns the caller's own instance when one was passed in, otherwise the instance created
		// during decoding.
		return value;
	}
}
