// Stands in for the game's server: the survival actions on the inventory, block entities (chest,
// furnace, brewing stand), crafting, armor, and map entities (hit, apply, drop, pick up, throw, eat, fall).
using System;
using System.Linq;
using protocol;
using T = protocol.pMessage.Type;

namespace GameServer
{
    public partial class Session
    {
        private const int HitDamage = 4;
        private static readonly int[] Throwables = { 332, 344 };    // snowball, egg

        /// <summary>The inventory as the client last heard of it.</summary>
        private pItemStack[] _sentInventory;

        /// <summary>Every action on items needs a living player with an inventory; each answers from the state or is refused.</summary>
        private void OnItemAction(pMessage m)
        {
            if (Account.Inventory == null || Player.Health <= 0)
            {
                Send(Failure(m.type, Account.Inventory == null ? Err.Unsupported : Err.VitalStatus));
                return;
            }
            _sentInventory = (pItemStack[])Account.Inventory.Clone();
            ActionError? error;
            switch (m.type)
            {
                case T.OPEN_BLOCK_ENTITY_ACTION: error = OpenBlockEntity(m.open_block_entity_action); break;
                case T.MOVE_INVENTORY_ITEM_ACTION: error = MoveItem(m.move_inventory_item_action); break;
                case T.CRAFT_ITEM_ACTION: error = Craft(m.craft_item_action.recipe_id); break;
                case T.CHANGE_ARMOR_ACTION: error = ChangeArmor(m.change_armor_action.source_slot); break;
                case T.CONSUME_HAND_ITEM_ACTION: error = Consume(); break;
                case T.DROP_ITEM_ACTION: error = DropItem(m.drop_item_action); break;
                case T.PICK_ITEM_ACTION: error = PickItem(m.pick_item_action.entity_id); break;
                case T.HIT_ENTITY_ACTION: error = HitEntity(m.hit_entity_action.entity_id); break;
                case T.APPLY_ITEM_TO_ENTITY_ACTION: error = ApplyItemToEntity(m.apply_item_to_entity_action.entity_id); break;
                case T.SHOOT_ACTION: error = Shoot(m.shoot_action); break;
                case T.FALL_DOWN_ACTION: error = Fall(m.fall_down_action); break;
                default: error = Err.Unsupported; break;
            }
            if (error != null)
            {
                var failure = Failure(m.type, error.Value);
                if (failure.pick_item_failed_event != null)
                    failure.pick_item_failed_event.entity_id = m.pick_item_action.entity_id;
                Send(failure);
                return;
            }
            SendInventoryChanges();
        }

        /// <summary>One event with every slot that changed since the client last heard.</summary>
        private void SendInventoryChanges()
        {
            var updated = new pInventoryUpdatedEvent();
            for (int i = 0; i < Account.Inventory.Length; i++)
                if (!World.Same(_sentInventory[i], Account.Inventory[i]) || _sentInventory[i].size != Account.Inventory[i].size)
                {
                    updated.slot.Add(i);
                    updated.item_stack.Add(Account.Inventory[i]);
                }
            _sentInventory = (pItemStack[])Account.Inventory.Clone();
            if (updated.slot.Count > 0)
                Send(Frames.Event(T.INVENTORY_UPDATED_EVENT, m => m.inventory_updated_event = updated));
        }

        private pItemStack HandStack => Account.HandSlot >= 0 && Account.HandSlot < World.InventorySize ? Account.Inventory[Account.HandSlot] : World.Stack(0, 0);

        /// <summary>Takes count from a slot; false when it holds fewer.</summary>
        private bool Take(int slot, int count)
        {
            var stack = Account.Inventory[slot];
            if (stack.size < count)
                return false;
            Account.Inventory[slot] = World.Stack(stack.item, stack.size - count);
            return true;
        }

        private void AddToInventory(int type, int count)
        {
            _sentInventory = (pItemStack[])Account.Inventory.Clone();
            World.Add(Account.Inventory, 0, World.InventorySize, new pItem { type = type }, count);
            if (Player != null)
                SendInventoryChanges();
        }

        // ---- block entities ----

        private ActionError? OpenBlockEntity(pOpenBlockEntityAction action)
        {
            var chunk = Pos(action.chunk_position);
            if (!Player.Subscribed.Contains(chunk))
                return Err.NotSubscribed;
            if (_world.BlockEntityAt(chunk, action.block_index) == null)
                return Err.EntityNotFound;
            Player.Opened = (chunk, action.block_index);
            Send(Frames.Event(T.BLOCK_ENTITY_OPENED_EVENT, m => m.block_entity_opened_event = new pBlockEntityOpenedEvent { block_entity = _world.BlockEntityMessage(Player.Opened.Value) }));
            return null;
        }

        /// <summary>
        /// Moves count items between the player's main slots and the open block entity: out of its
        /// source slot, into the target slot or wherever they fit. A furnace's result slot takes nothing in.
        /// </summary>
        private ActionError? MoveItem(pMoveInventoryItemAction action)
        {
            var key = (Pos(action.chunk_position), action.block_index);
            if (Player.Opened != key || !_world.BlockEntities.TryGetValue(key, out var be))
                return Err.EntityNotFound;
            var from = action.to_player_inventory ? be.Slots : Account.Inventory;
            int sources = action.to_player_inventory ? be.Slots.Length : World.InventorySize;
            if (action.source_slot < 0 || action.source_slot >= sources || action.count <= 0
                || from[action.source_slot].size < action.count || from[action.source_slot].item.type != action.item_type)
                return Err.NotEnoughItems;
            var item = from[action.source_slot].item;
            if (!action.to_player_inventory && action.target_slotSpecified
                && (action.target_slot < 0 || action.target_slot >= be.Slots.Length || be.Type == pBlockEntityType.FURNACE && action.target_slot == 2))
                return Err.SlotConstraint;
            bool fits = action.to_player_inventory ? World.Add(Account.Inventory, 0, World.InventorySize, item, action.count)
                : action.target_slotSpecified ? World.Add(be.Slots, action.target_slot, action.target_slot + 1, item, action.count)
                : World.Add(be.Slots, 0, be.Slots.Length, item, action.count);
            if (!fits)
                return Err.NotEnoughSpace;
            from[action.source_slot] = World.Stack(item, from[action.source_slot].size - action.count);
            SendInventoryChanges();
            var updated = Frames.Event(T.BLOCK_ENTITY_UPDATED_EVENT, m => m.block_entity_updated_event = new pBlockEntityUpdatedEvent { entity = _world.BlockEntityMessage(key) });
            foreach (var other in _world.OnlineOnMap().Where(a => a.Player.Opened == key))
                other.Online.Send(updated);
            return null;
        }

        /// <summary>Takes a recipe's ingredients from the main slots and puts its result there.</summary>
        private ActionError? Craft(int recipeId)
        {
            var recipe = _world.Recipes.FirstOrDefault(r => r.id == recipeId);
            if (recipe == null)
                return Err.CraftingFailed;
            var inventory = Account.Inventory;
            foreach (var ingredient in recipe.ingredients)
            {
                int left = ingredient.size;
                for (int i = 0; i < World.InventorySize && left > 0; i++)
                    if (inventory[i].size > 0 && inventory[i].item.type == ingredient.item.type
                        && (!recipe.check_metadata || inventory[i].item.metadata == ingredient.item.metadata))
                    {
                        int n = Math.Min(left, inventory[i].size);
                        inventory[i] = World.Stack(inventory[i].item, inventory[i].size - n);
                        left -= n;
                    }
                if (left > 0)
                {
                    Array.Copy(_sentInventory, inventory, inventory.Length);
                    return Err.NotEnoughItems;
                }
            }
            if (!World.Add(inventory, 0, World.InventorySize, recipe.result.item, recipe.result.size))
            {
                Array.Copy(_sentInventory, inventory, inventory.Length);
                return Err.NotEnoughSpace;
            }
            SendInventoryChanges();
            Send(Frames.Event(T.CRAFTING_SUCCEEDED_EVENT, m => m.crafting_succeeded_event = new pCraftingSucceededEvent()));
            return null;
        }

        /// <summary>
        /// A main slot's armor piece (or pumpkin) goes on in its place, swapping with what was worn;
        /// an armor slot's piece goes back to the first empty main slot.
        /// </summary>
        private ActionError? ChangeArmor(int slot)
        {
            var inventory = Account.Inventory;
            if (slot < 0 || slot >= inventory.Length || inventory[slot].size == 0)
                return Err.NotEnoughItems;
            int type = inventory[slot].item.type;
            if (slot >= World.InventorySize)
            {
                int free = Array.FindIndex(inventory, 0, World.InventorySize, s => s.size == 0);
                if (free < 0)
                    return Err.NotEnoughSpace;
                (inventory[free], inventory[slot]) = (inventory[slot], inventory[free]);
            }
            else if (type == 86 || World.ArmorPoints(type) > 0)
            {
                int worn = World.InventorySize + (type == 86 ? 0 : (type - 298) % 4);
                (inventory[worn], inventory[slot]) = (inventory[slot], inventory[worn]);
            }
            else
                return Err.SlotConstraint;
            SendInventoryChanges();
            _world.SendStats(Account);
            Broadcast(Frames.Event(T.PLAYER_UPDATED_EVENT, m => m.player_updated_event = _world.PlayerUpdated(Account, false)));
            return null;
        }

        // ---- the hand item ----

        /// <summary>Eats the hand item: food points, and the golden apple's absorption or rotten flesh's hunger.</summary>
        private ActionError? Consume()
        {
            var hand = HandStack;
            if (!World.Food.TryGetValue(hand.item.type, out int food) || !Take(Account.HandSlot, 1))
                return Err.InvalidRequest;
            Player.Food = Math.Min(World.MaxHealth, Player.Food + food);
            if (hand.item.type == 322)
                Player.Absorption = 4;
            if (hand.item.type == 367)
            {
                Player.Effects.RemoveAll(e => e.type == pStatusEffectType.HUNGER);
                Player.Effects.Add(new pStatusEffect { type = pStatusEffectType.HUNGER, ticks_left = 30 * World.TicksPerStep, level = 0 });
            }
            SendInventoryChanges();
            _world.SendStats(Account);
            return null;
        }

        /// <summary>Drops items from a slot: they land as an item entity a little ahead, out of the dropper's reach.</summary>
        private ActionError? DropItem(pDropItemAction action)
        {
            if (action.slot < 0 || action.slot >= Account.Inventory.Length || action.count <= 0)
                return Err.InvalidRequest;
            var stack = Account.Inventory[action.slot];
            if (!Take(action.slot, action.count))
                return Err.NotEnoughItems;
            SendInventoryChanges();
            _world.AddEntity(pMapEntityType.ITEM_ENTITY, Ahead(2.5f), World.Stack(stack.item, action.count), Account.Id);
            return null;
        }

        /// <summary>The player's place, distance blocks along where they look, on the ground there.</summary>
        private pMapPosition Ahead(float distance)
        {
            var (x, y, z) = World.At(Player.Position);
            double yaw = Player.Position.yaw / 40.76433;
            var at = World.Position(x + (float)Math.Sin(yaw) * distance, y, z + (float)Math.Cos(yaw) * distance);
            at.y = _world.SurfaceY(World.ChunkOf(at), (int)at.x, (int)at.z);
            return at;
        }

        private ActionError? PickItem(long id)
        {
            if (!_world.Entities.TryGetValue(id, out var e) || e.Stack == null && e.Type != pMapEntityType.ARROW)
                return Err.EntityNotFound;
            var stack = e.Stack ?? World.Stack(262, 1);
            if (!World.Add(Account.Inventory, 0, World.InventorySize, stack.item, stack.size))
                return Err.NotEnoughSpace;
            SendInventoryChanges();
            _world.RemoveEntity(e, Account.Id);
            return null;
        }

        /// <summary>Throws the hand's snowball or egg, or shoots an arrow from the bow; the projectile flies on the clients for three seconds.</summary>
        private ActionError? Shoot(pShootAction action)
        {
            int type = HandStack.item.type;
            int arrows = Array.FindIndex(Account.Inventory, 0, World.InventorySize, s => s.size > 0 && s.item.type == 262);
            if (type == 261 ? arrows < 0 || !Take(arrows, 1) : !Throwables.Contains(type) || !Take(Account.HandSlot, 1))
                return Err.InvalidRequest;
            var kind = type == 261 ? pMapEntityType.ARROW : type == 332 ? pMapEntityType.SNOWBALL : pMapEntityType.EGG;
            _world.AddEntity(kind, action.projectile_position, null, Account.Id,
                new pProjectileEntity { initial_position = action.projectile_position, initial_velocity = action.vector, shooter_id = Account.Id });
            return null;
        }

        // ---- entities ----

        private ActionError? HitEntity(long id)
        {
            if (_world.Accounts.TryGetValue(id, out var other) && other.Player != null)
                return Err.FightingNotAllowed;      // no chunk here permits fights between players
            if (!_world.Entities.TryGetValue(id, out var mob) || mob.Stack != null || mob.Projectile != null)
                return Err.EntityNotFound;
            Player.BattleTill = _world.Tick + 10 * World.TicksPerStep;
            _world.HitMob(mob, HitDamage, Account.Id);
            _world.SendStats(Account);
            return null;
        }

        /// <summary>Wheat feeds a mob (one goes from the hand); a bucket milks a cow.</summary>
        private ActionError? ApplyItemToEntity(long id)
        {
            if (!_world.Entities.TryGetValue(id, out var mob) || mob.Stack != null || mob.Projectile != null)
                return Err.EntityNotFound;
            int type = HandStack.item.type;
            if (type == 325 && mob.Type == pMapEntityType.COW)
                Account.Inventory[Account.HandSlot] = World.Stack(335, 1);
            else if (type == 296 && !mob.Fed && Take(Account.HandSlot, 1))
            {
                mob.Fed = true;
                _world.ToHolders(World.ChunkOf(mob.Position), _world.EntityUpdated(mob));
            }
            else
                return Err.InvalidRequest;
            return null;
        }

        /// <summary>A fall from above the safe height costs a life point a block.</summary>
        private ActionError? Fall(pFallDownAction action)
        {
            if (action.landing_position?.chunk_position != null)
                Player.Position = Account.LastPosition = action.landing_position;
            _world.Damage(Account, (int)Math.Ceiling(action.fall_height - 3), pDamageType.FALL, 0);
            return null;
        }
    }
}
