/*
 * Declares a tile entity bound to a block. It is filled from a protocol pBlockEntity, exposes its
 * item slots through an int indexer, and raises NotifyUpdateTileEntity with an int argument.
 */
using System;
using Planet.Enums;
using Planet.Model.Map.Item;
using Planet.Tools.Map;
using protocol;

namespace Planet.Model.Entity.TileEntity
{
	public interface ITileEntity
	{
		event Action<int> NotifyUpdateTileEntity;

		void Initialize (pBlockEntity blockEntity);

		ItemStack this[int index] { get; }

		TileEntityType Type { get; }

		Vector3i BlockPosition { get; }

		Vector2i ChunkPosition { get; }
	}
}
