/*
 * Half-slab block item with two outcomes. A click onto a matching half slab merges it into its
 * double-slab block; otherwise a new half slab goes into the adjacent cell. Placement is refused
 * inside a spawn chunk, when neither case applies, or when the resulting block's collision box
 * overlaps the player.
 */
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Model.Map.Block;
using Planet.Service.Map;
using Planet.Tools.Map;

namespace Planet.Model.Map.Item.Data
{
  public class ItemSlab : ItemBlock
  {
    private readonly byte _halfSlabBlock;
    private readonly byte _doubleSlabBlock;

    public ItemSlab(byte id, byte doubleSlabBlockId, IBlockSet blockSet) : base(id, blockSet)
    {
      _halfSlabBlock = id;
      _doubleSlabBlock = doubleSlabBlockId;
    }

    public override bool Use(ItemStack itemStack, Block.Block blockInHand, CardinalDirections side,
      Vector3i hitPosition,
      Vector3i position, IMap map, IBlockDataFactory blockDataFactory, IPlayerController playerController,
      IBlocksProcessService blocksProcessService, IBlockSet blockSet)
    {
      if (map.GetChunk(Chunk.ToChunkPosition(position)).IsSpawnChunk)
        return false;
      var blockData = map.GetBlockData(hitPosition.X, hitPosition.Y, hitPosition.Z);
      var blockId = blockData.Id;
      var blockMetadata = blockData.Data;
      // Keeps the low three bits of the hit block's data, so data 13 gives 5.
      var blockZeroSevenMetadata = (byte) (blockMetadata & 7);
      var newBlockData = blockDataFactory.CreateBlockData(255);
      var blockPosition = hitPosition;
      // Merging needs the same half-slab id, a click on the top face and low bits equal to the
      // stack damage. Example: hitting a half slab with data 5 from above while holding damage 5
      // turns that cell into the double slab.
      if (blockId == _halfSlabBlock && side == CardinalDirections.Top && blockZeroSevenMetadata == itemStack.ItemDamage)
      {
        newBlockData = blockDataFactory.CreateBlockData(_doubleSlabBlock);
      }
      else if (blockSet[_halfSlabBlock].CanBePlaced(map, side, hitPosition))
      {
        newBlockData = blockDataFactory.CreateBlockData(_halfSlabBlock);
        // A fresh half slab takes the stack damage as its data and goes to the adjacent position.
        blockZeroSevenMetadata = (byte) itemStack.ItemDamage;
        blockPosition = position;
      }
      else
      {
        return false;
      }

      // The collision check uses the cell that will receive the block, which is the hit position
      // when merging.
      if (playerController.BoundingBoxIntersectWith(blockSet[newBlockData.Id].GetCollisionBoundingBox(newBlockData,
        blockPosition.X, blockPosition.Y, blockPosition.Z, map)))
      {
        return false;
      }

      if (newBlockData.Id != 255)
      {
        newBlockData.Data = blockZeroSevenMetadata;
        blocksProcessService.PutBlockData(blockInHand.Id, newBlockData.Data, blockPosition);

        // When merging, the id in hand differs from the double-slab id, so a second write puts the
        // double slab at the same cell, passing false.
        if (blockInHand.Id != newBlockData.Id)
        {
          blocksProcessService.PutBlockData(newBlockData.Id, newBlockData.Data, blockPosition, false);
        }
      }

      return true;
    }
  }
}
