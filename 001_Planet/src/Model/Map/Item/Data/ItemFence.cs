/*
 * Fence item built on the block item but flagged as a non-block. It takes its mesh from the item
 * builder, uses a custom hand rotation and drops without the cube's x/z shift.
 */
using Planet.Model.Map.Block;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
	public class ItemFence : ItemBlock
	{
		public ItemFence(byte id, IBlockSet blockSet) : base(id, blockSet)
		{
			// Runs after the ItemBlock constructor and clears the true it set.
			IsBlock = false;
		}

		public override Vector3 DroppableItemOffset
		{
			get { return new Vector3(0f, 0.9f, 0); }
		}

		public override Vector3 HandViewItemCorrectionRotate
		{
			get { return new Vector3(0f, -100, -15); }
		}

		public override IMeshData BuildTool(Block.Builder.IItemBuilder itemBuilder, short metaData = 0)
		{
			return itemBuilder.BuildItem(this, new Vector3(0f, 0.5f, 0), new Vector3(0f, -280f, 210f), metaData);
		}
	}
}
