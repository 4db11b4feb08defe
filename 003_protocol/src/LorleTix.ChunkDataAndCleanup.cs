/*
 * Static Read and Write pairs convert protocol messages to and from protobuf wire format through
 * protobuf-net's ProtoReader and ProtoWriter. Chunk positions are nested as length-delimited
 * sub-items through Write(pChunkPosition) and Read(pChunkPosition), which both the chunk data
 * event and the cleanup action call. Each Read loops over field headers until the reader returns
 * zero, creating the message when the first field arrives and registering it with NoteObject.
 * Unknown field numbers go to extension data, and each Write appends that data after the known
 * fields so they survive a round trip.
 */
using System;
using System.Collections.Generic;
using protocol;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class LorleTix : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Field 1 holds an ActionError as a plain varint; an integer with no matching enum member
	/// makes ThrowEnumException fail the read instead of being stored.
	/// </summary>
	private static protocol.pChatFailedEvent Read ( protocol.pChatFailedEvent message, ProtoReader reader )
	{
		int field;
		while ( ( field = reader.ReadFieldHeader () ) > 0 )
		{
			// The instance is created only once a header exists, so a non-null message passed in
			// is merged into rather than replaced.
			if ( message == null )
			{
				message = new protocol.pChatFailedEvent ();
				ProtoReader.NoteObject ( message, reader );
			}
			if ( field == 1 )
			{
				int errorValue = reader.ReadInt32 ();
				if ( !Enum.IsDefined ( typeof (protocol.ActionError), errorValue ) )
				{
					reader.ThrowEnumException ( typeof (protocol.ActionError), errorValue );
				}
				message.error_code = (protocol.ActionError) errorValue;
			}
			else
			{
				reader.AppendExtensionData ( message );
			}
		}
		// Input with no fields still produces a fresh instance, so this method does not return
		// null.
		if ( message == null )
		{
			message = new protocol.pChatFailedEvent ();
			ProtoReader.NoteObject ( message, reader );
		}
		return message;
	}
	/// <summary>
	/// The exact type check rejects subclasses. Apart from fields 1 and 2, each field is emitted
	/// only when its Specified flag is set; field numbers jump from 6 to 10.
	/// </summary>
	private static void Write ( protocol.pChunkDataEvent message, ProtoWriter writer )
	{
		if ( message.GetType () != typeof (protocol.pChunkDataEvent) )
		{
			TypeModel.ThrowUnexpectedSubtype ( typeof (protocol.pChunkDataEvent), message.GetType () );
		}
		protocol.pChunkPosition position = message.chunk_position;
		if ( position != null )
		{
			ProtoWriter.WriteFieldHeader ( 1, WireType.String, writer );
			// The token from StartSubItem must go back to EndSubItem, which writes the nested
			// position's length prefix.
			SubItemToken token = ProtoWriter.StartSubItem ( position, writer );
			LorleTix.Write ( position, writer );
			ProtoWriter.EndSubItem ( token, writer );
		}
		// is_spawn has no Specified flag, so it is written every time, even when false.
		bool isSpawn = message.is_spawn;
		ProtoWriter.WriteFieldHeader ( 2, WireType.Variant, writer );
		ProtoWriter.WriteBoolean ( isSpawn, writer );
		if ( message.changes_ttlSpecified )
		{
			long changesTtl = message.changes_ttl;
			ProtoWriter.WriteFieldHeader ( 3, WireType.Variant, writer );
			ProtoWriter.WriteInt64 ( changesTtl, writer );
		}
		if ( message.renter_idSpecified )
		{
			long renterId = message.renter_id;
			ProtoWriter.WriteFieldHeader ( 4, WireType.Variant, writer );
			ProtoWriter.WriteInt64 ( renterId, writer );
		}
		if ( message.rent_time_leftSpecified )
		{
			long rentTimeLeft = message.rent_time_left;
			ProtoWriter.WriteFieldHeader ( 5, WireType.Variant, writer );
			ProtoWriter.WriteInt64 ( rentTimeLeft, writer );
		}
		if ( message.is_rentableSpecified )
		{
			bool isRentable = message.is_rentable;
			ProtoWriter.WriteFieldHeader ( 6, WireType.Variant, writer );
			ProtoWriter.WriteBoolean ( isRentable, writer );
		}
		// Both the flag and a non-null array are required; a set flag with a null array writes
		// nothing for field 10.
		if ( message.packed_tdlsSpecified )
		{
			byte[] packedTdls = message.packed_tdls;
			if ( packedTdls != null )
			{
				ProtoWriter.WriteFieldHeader ( 10, WireType.String, writer );
				ProtoWriter.WriteBytes ( packedTdls, writer );
			}
		}
		if ( message.daily_rent_priceSpecified )
		{
			long dailyRentPrice = message.daily_rent_price;
			ProtoWriter.WriteFieldHeader ( 11, WireType.Variant, writer );
			ProtoWriter.WriteInt64 ( dailyRentPrice, writer );
		}
		if ( message.permits_hostile_mobsSpecified )
		{
			bool permitsHostileMobs = message.permits_hostile_mobs;
			ProtoWriter.WriteFieldHeader ( 12, WireType.Variant, writer );
			ProtoWriter.WriteBoolean ( permitsHostileMobs, writer );
		}
		if ( message.permits_passive_mobsSpecified )
		{
			bool permitsPassiveMobs = message.permits_passive_mobs;
			ProtoWriter.WriteFieldHeader ( 13, WireType.Variant, writer );
			ProtoWriter.WriteBoolean ( permitsPassiveMobs, writer );
		}
		if ( message.permits_pvpSpecified )
		{
			bool permitsPvp = message.permits_pvp;
			ProtoWriter.WriteFieldHeader ( 14, WireType.Variant, writer );
			ProtoWriter.WriteBoolean ( permitsPvp, writer );
		}
		if ( message.temperatureSpecified )
		{
			float temperature = message.temperature;
			// Fixed32 sends the float as four raw bytes, matching ReadSingle on the read side.
			ProtoWriter.WriteFieldHeader ( 15, WireType.Fixed32, writer );
			ProtoWriter.WriteSingle ( temperature, writer );
		}
		if ( message.can_precipitateSpecified )
		{
			bool canPrecipitate = message.can_precipitate;
			ProtoWriter.WriteFieldHeader ( 16, WireType.Variant, writer );
			ProtoWriter.WriteBoolean ( canPrecipitate, writer );
		}
		ProtoWriter.AppendExtensionData ( message, writer );
	}
	/// <summary>
	/// Mirrors Write: reading an optional field also sets its Specified flag, so writing the
	/// message again re-emits exactly the fields that arrived.
	/// </summary>
	private static protocol.pChunkDataEvent Read ( protocol.pChunkDataEvent message, ProtoReader reader )
	{
		int field;
		while ( ( field = reader.ReadFieldHeader () ) > 0 )
		{
			if ( message == null )
			{
				message = new protocol.pChunkDataEvent ();
				ProtoReader.NoteObject ( message, reader );
			}
			if ( field == 1 )
			{
				// The current position is passed in so a repeated field 1 merges into the same
				// object; it is only replaced when the read returns non-null.
				protocol.pChunkPosition existing = message.chunk_position;
				SubItemToken token = ProtoReader.StartSubItem ( reader );
				protocol.pChunkPosition position = LorleTix.Read ( existing, reader );
				ProtoReader.EndSubItem ( token, reader );
				if ( position != null )
				{
					message.chunk_position = position;
				}
			}
			else if ( field == 2 )
			{
				message.is_spawn = reader.ReadBoolean ();
			}
			else if ( field == 3 )
			{
				message.changes_ttl = reader.ReadInt64 ();
				message.changes_ttlSpecified = true;
			}
			else if ( field == 4 )
			{
				message.renter_id = reader.ReadInt64 ();
				message.renter_idSpecified = true;
			}
			else if ( field == 5 )
			{
				message.rent_time_left = reader.ReadInt64 ();
				message.rent_time_leftSpecified = true;
			}
			else if ( field == 6 )
			{
				message.is_rentable = reader.ReadBoolean ();
				message.is_rentableSpecified = true;
			}
			else if ( field == 10 )
			{
				// AppendBytes concatenates onto any existing array, so field 10 arriving twice
				// with 3 and then 2 bytes leaves a 5-byte packed_tdls.
				byte[] packedTdls = ProtoReader.AppendBytes ( message.packed_tdls, reader );
				if ( packedTdls != null )
				{
					message.packed_tdls = packedTdls;
				}
				message.packed_tdlsSpecified = true;
			}
			else if ( field == 11 )
			{
				message.daily_rent_price = reader.ReadInt64 ();
				message.daily_rent_priceSpecified = true;
			}
			else if ( field == 12 )
			{
				message.permits_hostile_mobs = reader.ReadBoolean ();
				message.permits_hostile_mobsSpecified = true;
			}
			else if ( field == 13 )
			{
				message.permits_passive_mobs = reader.ReadBoolean ();
				message.permits_passive_mobsSpecified = true;
			}
			else if ( field == 14 )
			{
				message.permits_pvp = reader.ReadBoolean ();
				message.permits_pvpSpecified = true;
			}
			else if ( field == 15 )
			{
				message.temperature = reader.ReadSingle ();
				message.temperatureSpecified = true;
			}
			else if ( field == 16 )
			{
				message.can_precipitate = reader.ReadBoolean ();
				message.can_precipitateSpecified = true;
			}
			else
			{
				reader.AppendExtensionData ( message );
			}
		}
		if ( message == null )
		{
			message = new protocol.pChunkDataEvent ();
			ProtoReader.NoteObject ( message, reader );
		}
		return message;
	}
	/// <summary>
	/// Both coordinates are always written. SignedVariant uses zigzag encoding, so -1 goes on the
	/// wire as 1 in one byte instead of a ten-byte negative varint.
	/// </summary>
	private static void Write ( protocol.pChunkPosition message, ProtoWriter writer )
	{
		if ( message.GetType () != typeof (protocol.pChunkPosition) )
		{
			TypeModel.ThrowUnexpectedSubtype ( typeof (protocol.pChunkPosition), message.GetType () );
		}
		int x = message.x;
		ProtoWriter.WriteFieldHeader ( 1, WireType.SignedVariant, writer );
		ProtoWriter.WriteInt32 ( x, writer );
		int z = message.z;
		ProtoWriter.WriteFieldHeader ( 2, WireType.SignedVariant, writer );
		ProtoWriter.WriteInt32 ( z, writer );
		ProtoWriter.AppendExtensionData ( message, writer );
	}
	private static protocol.pChunkPosition Read ( protocol.pChunkPosition message, ProtoReader reader )
	{
		int field;
		while ( ( field = reader.ReadFieldHeader () ) > 0 )
		{
			if ( message == null )
			{
				message = new protocol.pChunkPosition ();
				ProtoReader.NoteObject ( message, reader );
			}
			if ( field == 1 )
			{
				// The hint makes the reader zigzag-decode to match Write; without it the wire
				// value 1 written for -1 would read back as 1.
				reader.Hint ( WireType.SignedVariant );
				message.x = reader.ReadInt32 ();
			}
			else if ( field == 2 )
			{
				reader.Hint ( WireType.SignedVariant );
				message.z = reader.ReadInt32 ();
			}
			else
			{
				reader.AppendExtensionData ( message );
			}
		}
		if ( message == null )
		{
			message = new protocol.pChunkPosition ();
			ProtoReader.NoteObject ( message, reader );
		}
		return message;
	}
	/// <summary>
	/// Each position becomes its own field 1 sub-item rather than a packed run, so a null or empty
	/// list writes no field 1 at all.
	/// </summary>
	private static void Write ( protocol.pCleanupRentedChunksAction message, ProtoWriter writer )
	{
		if ( message.GetType () != typeof (protocol.pCleanupRentedChunksAction) )
		{
			TypeModel.ThrowUnexpectedSubtype ( typeof (protocol.pCleanupRentedChunksAction), message.GetType () );
		}
		List<protocol.pChunkPosition> positions = message.chunk_positions;
		if ( positions != null )
		{
			foreach ( protocol.pChunkPosition position in positions )
			{
				ProtoWriter.WriteFieldHeader ( 1, WireType.String, writer );
				SubItemToken token = ProtoWriter.StartSubItem ( position, writer );
				LorleTix.Write ( position, writer );
				ProtoWriter.EndSubItem ( token, writer );
			}
		}
		ProtoWriter.AppendExtensionData ( message, writer );
	}
	private static protocol.pCleanupRentedChunksAction Read ( protocol.pCleanupRentedChunksAction message, ProtoReader reader )
	{
		int field;
		while ( ( field = reader.ReadFieldHeader () ) > 0 )
		{
			if ( message == null )
			{
				message = new protocol.pCleanupRentedChunksAction ();
				ProtoReader.NoteObject ( message, reader );
			}
			if ( field == 1 )
			{
				List<protocol.pChunkPosition> positions = message.chunk_positions;
				if ( positions == null )
				{
					positions = new List<protocol.pChunkPosition> ();
				}
				// The current field number is kept so TryReadFieldHeader only continues while the
				// next header repeats it; any other header is left for the outer loop.
				int fieldNumber = reader.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem ( reader );
					// Passing null gives each element its own new instance instead of merging
					// successive positions into one object.
					protocol.pChunkPosition position = LorleTix.Read ( (protocol.pChunkPosition) null, reader );
					ProtoReader.EndSubItem ( token, reader );
					// Elements are appended in wire order, so the list keeps the order in which
					// positions were written.
					positions.Add ( position );
				} while ( reader.TryReadFieldHeader ( fieldNumber ) );
			}
			else
			{
				reader.AppendExtensionData ( message );
			}
		}
		if ( message == null )
		{
			message = new protocol.pCleanupRentedChunksAction ();
			ProtoReader.NoteObject ( message, reader );
		}
		return message;
	}
}
