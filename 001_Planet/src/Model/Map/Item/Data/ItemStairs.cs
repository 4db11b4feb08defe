/*
 * The item form of a stair block. Its Use override places the block only when the placement rule
 * allows it and the block would not overlap the player. It then derives the stored data byte from
 * the stack's subtype or from the orientation, adds one extra bit when the clicked side is the
 * bottom, and writes the block through the block processing service. The item also reports the
 * stair block type and category.
 */
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Model.Map.Block;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Data;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
    public class ItemStairs : ItemBlock
    {
        public ItemStairs(byte id, IBlockSet blockSet) : base(id, blockSet)
        {
        }

        public override Vector3 DroppableItemOffset
        {
            get { return new Vector3(0f, 0.9f, 0f); }
        }

        public override bool Use(ItemStack itemStack, Block.Block blockInHand, CardinalDirections side, Vector3i hitPosition, Vector3i position,
                IMap map, IBlockDataFactory blockDataFactory, IPlayerController playerController, IBlocksProcessService blocksProcessService,
                IBlockSet blockSet)
        {
            // Returns false before anything else is computed, so a rejected spot leaves the map
            // and the stack untouched.
            if (!blockInHand.CanBePlaced(map, side, hitPosition)) return false;
            
            // The block decides the orientation source: the player's facing when it is placed
            // relative to the player, otherwise the clicked side.
            var metadata = blockInHand.GetMetadata(blockInHand.IsPlacedRelativePlayer()
                    ? playerController.GetPlayerDirection() : side, map, hitPosition);

            // Data 0 is used only to build a collision box for the overlap test; the real data
            // byte is set further down.
            var blockData = blockDataFactory.CreateBlockData(blockInHand, 0x00);

            var bbox = blockInHand.GetCollisionBoundingBox(blockData, position.X, position.Y, position.Z, map);

            if (playerController.BoundingBoxIntersectWith(bbox)) return false;

            // Stacks with subtypes store their damage value instead of the orientation; the byte
            // cast keeps only the low 8 bits.
            blockData.Data = (byte) (itemStack.HasSubtypes ? itemStack.ItemDamage : metadata.DataLo);

            // Sets bit 0x04 on top of the chosen value, so an orientation value of 2 placed
            // against the bottom side is stored as 6.
            if (side == CardinalDirections.Bottom) blockData.Data |= 0x04;

            blocksProcessService.PutBlockData(blockInHand.Id, blockData.Data, position, true);

            return true;
        }

        public override BlockType BlockType
        {
            get { return BlockType.Stairs; }
        }
        
        public override ItemCategory ItemCategory
        {
            get { return ItemCategory.Stairs; }
        }
    }
}
