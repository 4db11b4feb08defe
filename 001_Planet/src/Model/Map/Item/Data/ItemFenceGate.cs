/*
 * Fence-gate item on the block item base, flagged as a non-block, meshed by the item builder and
 * dropped without the cube's x/z shift.
 */
using Planet.Model.Map.Block;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
	public class ItemFenceGate : ItemBlock
	{
		public ItemFenceGate(byte id, IBlockSet blockSet) : base(id, blockSet)
		{
			IsBlock = false;
		}

		public override Vector3 DroppableItemOffset
		{
			get { return new Vector3(0f, 0.9f, 0); }
		}

		public override IMeshData BuildTool(Block.Builder.IItemBuilder itemBuilder, short metaData = 0)
		{
			return itemBuilder.BuildItem(this, new Vector3(0f, 0.5f, 0), new Vector3(0f, -280f, 210f), metaData);
		}
	}
}
