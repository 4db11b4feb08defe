/*
 * Describes moving a count of one item type out of a source slot, either into the player's
 * inventory or out of it, depending on toPlayerInventory. The block is located by its chunk's X
 * and Z and by its position packed into one index through TDLBlockParser.PackPos.
 */
using System;
using Planet.Enums;
using Planet.Model.Network.Protobuf.Elements;
using Planet.Tools.Map;
using protocol;

namespace Planet.Model.Network.Protobuf.Action
{
    public class MoveInventoryItemAction : ProtoAction
    {
        public MoveInventoryItemAction(Vector2i chunkPosition, Vector3i blockPosition, int sourceSlot,
            int itemId, int count, bool toPlayerInventory, int targetSlot = -1)
        {
            var message = new pMoveInventoryItemAction
            {
                chunk_position = new pChunkPosition { x = chunkPosition.X, z = chunkPosition.Z },
                block_index = TDLBlockParser.PackPos(blockPosition),
                source_slot = sourceSlot,
                count = count,
                item_type = itemId,
                to_player_inventory = toPlayerInventory
            };

            // The default of -1 leaves target_slot unset, so no target is sent; any other value,
            // including 0, is sent.
            if (targetSlot != -1)
            {
                message.target_slot = targetSlot;
            }

            Msg.move_inventory_item_action = message;
        }

        public override pMessage.Type ProtoActionType { get { return pMessage.Type.MOVE_INVENTORY_ITEM_ACTION; } }
        protected override ProtoBuf.IExtensible ProtoMessage { get { return Msg.move_inventory_item_action; } }
        public override GameState RequiredGameState { get { return GameState.OnMap; } }

        public override string ToString()
        {
            var action = Msg.move_inventory_item_action;
            // Prints only the type, count and source slot; the position, direction and target are
            // left out.
            return string.Format("{0}: [item_type: {1}, count: {2}, source_slot: {3}]", ProtoActionType, action.item_type, action.count, action.source_slot);
        }
    }
}
