/*
 * Lily-pad block item that builds its held-item mesh with a fixed offset and rotation. On use it
 * places its block one cell above the target position, provided the block allows placement against
 * the hit cell.
 */
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Model.Map.Block;
using Planet.Model.Map.Block.Builder;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
  public class ItemLilyPad : ItemBlock
  {
    public ItemLilyPad(short id, IBlockSet blockSet) : base(id, blockSet)
    {
    }

    public override IMeshData BuildTool(IItemBuilder itemBuilder, short metaData = 0)
    {
      return itemBuilder.BuildItem(this, new Vector3(0f, 0.5f, 0f), new Vector3(0f,
        -280f, 210f), metaData);
    }

    public override bool Use(ItemStack itemStack, Block.Block blockInHand, CardinalDirections side,
      Vector3i hitPosition, Vector3i position, IMap map, IBlockDataFactory blockDataFactory,
      IPlayerController playerController, IBlocksProcessService blocksProcessService, IBlockSet blockSet)
    {
      if (!blockInHand.CanBePlaced(map, side, hitPosition))
      {
        return false;
      }

      // Metadata is always 0 here, and the block goes to position + Up rather than to position
      // itself.
      blocksProcessService.PutBlockData(blockInHand.Id, (byte) 0, position + Vector3i.Up, true);
      return true;
    }
  }
}
