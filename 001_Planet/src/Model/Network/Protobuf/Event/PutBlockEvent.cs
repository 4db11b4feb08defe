/*
 * Wraps a PUT_BLOCK_EVENT message, decodes its packed block fields into a BlockInfo, and hands
 * that BlockInfo with the acting user id to the event service at High priority.
 */
using protocol;
using Planet.Tools.Map;
using Planet.Service.Network;
using Planet.Model.Map.Block;
using Planet.Enums.Thread;
using Planet.Model.Network.Protobuf.Elements;

namespace Planet.Model.Network.Protobuf.Event
{
	internal class PutBlockEvent : ProtoEvent
	{
		readonly pPutBlockEvent _event = null;

		public PutBlockEvent(pMessage message)
			: base(message)
		{
			if (message.put_block_event != null)
			{
				_event = message.put_block_event;
			}
		}

		public override Priority EventPriority
		{
			get
			{
				return Priority.High;
			}
		}

		public override pMessage.Type EventType
		{
			get
			{
				return pMessage.Type.PUT_BLOCK_EVENT;
			}
		}

		public override void ProcessEvent(IProcessEventService processEventService)
		{
			// TDLBlockParser splits block_index into a position within the chunk and block_tdl
			// into a type byte and a data byte. The chunk coordinates come separately from
			// chunk_position.
			Vector3i blockPosition = TDLBlockParser.ExtractPosition (_event.block_index);
			byte blockType = TDLBlockParser.ExtractType (_event.block_tdl);
			byte data = TDLBlockParser.ExtractData (_event.block_tdl);

			// Coordinates are narrowed to short and user_id to int. In C#'s default unchecked
			// context, values outside those ranges wrap instead of throwing.
			BlockInfo block = new BlockInfo()
			{
				x = (short) blockPosition.X,
				y = (short) blockPosition.Y,
				z = (short) blockPosition.Z,
				chunkX = (short) _event.chunk_position.x,
				chunkZ = (short) _event.chunk_position.z,
				BlockData = data,
				blockType = blockType,
			};

			processEventService.ProcessPutBlockEvent (block, (int)_event.user_id);
		}
	}
}
