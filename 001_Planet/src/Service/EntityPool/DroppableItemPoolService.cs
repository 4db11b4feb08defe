/*
 * Keeps the client-side set of dropped items, with views indexed by entity id and grouped by the
 * chunklet that holds each item's position. Both indexes are kept in step as items are added,
 * moved, picked up or removed in response to server events. MapEntityUpdated routes each update to
 * a throw, a move or an add. The removal paths share RemoveReferencesToDroppableItem, which clears
 * both indexes, and then release the view to the entity factory;
 * ProcessEventServiceOnMapEntityRemoved waits for a running movement to finish first. Items thrown
 * by the local player go into a locked list that timer threads clear after a delay, so every
 * access to that list takes a lock on it.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using Planet.Controller.Entity;
using Planet.Controller.Environment;
using Planet.Model.Atlas;
using Planet.Model.Entity;
using Planet.Model.Map;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Item;
using Planet.Service.Network;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View.Entity;
using protocol;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;

namespace Planet.Service.EntityPool
{
    /// <summary>
    /// Droppable item pool service.
    /// </summary>
    public class DroppableItemPoolService : MoveableEntityPoolService<IDroppableItemView>, IDroppableItemPoolService
    {
        #region Public fields

        /// <summary>
        /// The droppable items holder name.
        /// </summary>
        public const string DroppableItemsHolderName = "Entities/DroppableItems";

        #endregion

        #region Private and protected fields

        /// <summary>
        /// The _atlas resources.
        /// </summary>
        private readonly IAtlasResources _atlasResources;

        /// <summary>
        /// The _item builder.
        /// </summary>
        private readonly IItemBuilder _itemBuilder;

        /// <summary>
        /// The _item stack factory.
        /// </summary>
        private readonly IItemStackFactory _itemStackFactory;

        /// <summary>
        /// The _player controller.
        /// </summary>
        private readonly IPlayerController _playerController;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Planet.Service.EntityPool.DroppableItemPoolService"/> class.
        /// </summary>
        /// <param name="obj">Object.</param>
        /// <param name="playerController">Player controller.</param>
        /// <param name="processEventService">Process event service.</param>
        /// <param name="environmentController">Environment controller.</param>
        /// <param name="entityFactory">Entity factory.</param>
        /// <param name="itemStackFactory">Item stack factory.</param>
        /// <param name="atlasResources">Atlas resources.</param>
        /// <param name="itemBuilder">Item builder.</param>
        public DroppableItemPoolService(
            [Specify(Path = "Scripts")] TestableGameObject obj,
            IPlayerController playerController,
            IProcessEventService processEventService,
            IEnvironmentController environmentController,
            IEntityFactory entityFactory,
            IItemStackFactory itemStackFactory,
            IAtlasResources atlasResources,
            IItemBuilder itemBuilder)
            : base(obj, processEventService, environmentController, entityFactory)
        {
            _playerController = playerController;
            _itemStackFactory = itemStackFactory;
            _itemBuilder = itemBuilder;
            _atlasResources = atlasResources;

            // Every reader and writer uses this list as its own lock object, because timer
            // callbacks from DelayedUnlockItemPickup touch it off the main thread.
            DropItemsLockedForPickUp = new List<long>();
        }
        #endregion

        #region IDroppableItemPoolService implementation

        /// <summary>
        /// Occurs when droppable item added.
        /// </summary>
        public event Action DroppableItemAdded;
        #endregion

        #region WEntityPoolService implementation

        /// <summary>
        /// Gets the drop items locked for pick up.
        /// </summary>
        /// <value>The drop items locked for pick up.</value>
        public List<long> DropItemsLockedForPickUp { get; set; }

        /// <summary>
        /// Gets the droppable items.
        /// </summary>
        /// <value>The droppable items.</value>
        public Dictionary<Vector3i, List<IDroppableItemView>> DroppableItems
        {
            // Chunklet lists are removed as soon as they become empty, so each key here maps to at
            // least one view.
            get { return EntitiesInChunklets; }
        }

        /// <summary>
        /// Gets the droppable items pool.
        /// </summary>
        /// <value>The droppable items pool.</value>
        public Dictionary<long, IDroppableItemView> DroppableItemsPool
        {
            get { return EntitiesPool; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Checks the animation droppable items.
        /// </summary>
        public void CheckAnimationDroppableItems()
        {
            // Animation is turned on only for views whose chunklet lies inside bounds built around
            // the player's chunklet with the argument 1, and turned off for all others.
            Bounds3i renderingBounds = new Bounds3i(Chunklet.ToChunkletPosition(_playerController.Position3I), 1);
            List<IDroppableItemView> viewsToAdd;
            foreach (Vector3i chunkletPosition in EntitiesInChunklets.Keys)
            {
                bool visible = renderingBounds.Contains(chunkletPosition);
                viewsToAdd = EntitiesInChunklets[chunkletPosition];
                for (int i = 0; i < viewsToAdd.Count; i++)
                {
                    IDroppableItemView entityView = viewsToAdd[i];
                    entityView.EnableAnimation(visible);
                }
            }
        }

        /// <summary>
        /// Delayeds the unlock item pickup.
        /// </summary>
        /// <param name="id">Identifier.</param>
        /// <param name="dropItemUnlockInterval">Drop item unlock interval.</param>
        public void DelayedUnlockItemPickup(long id, float dropItemUnlockInterval = 3000)
        {
            // A System.Timers.Timer raises Elapsed on a thread-pool thread and repeats by default,
            // so the handler takes the lock and then stops the timer after its first run. With the
            // default of 3000 the id is unlocked about three seconds later, unless a pickup or a
            // removal has already cleared it.
            Timer timer = new Timer { Interval = dropItemUnlockInterval };
            timer.Elapsed += (sender, args) =>
            {
                lock (DropItemsLockedForPickUp)
                {
                    if (DropItemsLockedForPickUp.Contains(id))
                    {
                        DropItemsLockedForPickUp.Remove(id);
                    }
                }
                timer.Stop();
            };
            timer.Start();
        }

        /// <summary>
        /// Mapentities the updated.
        /// </summary>
        /// <param name="event">Event.</param>
        public override void MapEntityUpdated(pMapEntityUpdatedEvent @event)
        {
            // A nonzero source id marks an item thrown by an entity; otherwise a known id is
            // treated as a move and an unknown one as a new drop.
            if (@event.source_entity_id != 0)
            {
                ProcessEventServiceOnMapEntityThrown(@event.entity.entity_id, @event.entity.position, @event.entity.item_entity, @event.entity, @event.source_entity_id);
            }
            else if (EntitiesPool.ContainsKey(@event.entity.entity_id))
            {
                OnMapEntityMoved(@event.entity.entity_id, @event.entity.position, @event.entity.position.pitch, @event.entity.position.yaw);
            }
            else
            {
                AddDroppableItem(@event.entity.entity_id, @event.entity.position, @event.entity.item_entity, @event.entity);
            }
        }

        /// <summary>
        /// Picks up item.
        /// </summary>
        /// <param name="id">Identifier.</param>
        /// <param name="sourcePlayerPosition">Source player position.</param>
        public void PickUpItem(long id, Vector3 sourcePlayerPosition)
        {
            // Unlocks the id whatever its state, so the delayed timer later finds nothing to
            // remove.
            lock (DropItemsLockedForPickUp)
            {
                if (DropItemsLockedForPickUp.Contains(id))
                {
                    DropItemsLockedForPickUp.Remove(id);
                }
            }
            // Throws KeyNotFoundException when the id is not in the pool, because
            // RemoveReferencesToDroppableItem indexes the dictionary directly.
            IDroppableItemView droppableItemView = RemoveReferencesToDroppableItem(id);
            droppableItemView.MovementCompleted += OnMovementCompleted;
            // The view moves to half a unit above the player position and is released to the
            // factory only when OnMovementCompleted runs.
            droppableItemView.MoveTo(sourcePlayerPosition + Vector3.up / 2, Obj.Transform.Rotation.eulerAngles, false);
        }

        #endregion

        #region Private and protected methods

        /// <summary>
        /// Handles location changes with droppable items
        /// </summary>
        /// <param name="entityView"></param>
        /// <param name="lastPosition"></param>
        private void DroppableItemViewOnLocationChanged(IMapEntityView entityView, Vector3i lastPosition)
        {
            // The light level follows the new block position even when the chunklet is unchanged
            // or the view is not tracked.
            ChangeEntityLightLevel(entityView, entityView.MapEntity.Position3I);

            IDroppableItemView droppableItemView = (IDroppableItemView)entityView;
            Vector3i oldChunkletPosition = Chunklet.ToChunkletPosition(lastPosition);
            Vector3i newChunkletPosition = Chunklet.ToChunkletPosition(droppableItemView.DroppableItem.Position3I);

            // Skips views that are not listed under their old chunklet, such as ones already
            // removed by RemoveReferencesToDroppableItem. It also skips moves within one chunklet,
            // which need no regrouping.
            if (!EntitiesInChunklets.ContainsKey(oldChunkletPosition))
            {
                return;
            }
            List<IDroppableItemView> viewsInChunklet = EntitiesInChunklets[oldChunkletPosition];
            if (!viewsInChunklet.Contains(droppableItemView))
            {
                return;
            }
            if (newChunkletPosition == oldChunkletPosition)
            {
                return;
            }
            if(EntityRenderersEnabled)
            {
                droppableItemView.CheckVisibility();
            }
            // Moves the view from one chunklet list to another; dropping an emptied list keeps the
            // dictionary free of empty entries.
            viewsInChunklet.Remove(droppableItemView);
            if (viewsInChunklet.Count == 0)
            {
                EntitiesInChunklets.Remove(oldChunkletPosition);
            }
            if (EntitiesInChunklets.ContainsKey(newChunkletPosition))
            {
                EntitiesInChunklets[newChunkletPosition].Add(droppableItemView);
            }
            else
            {
                EntitiesInChunklets.Add(newChunkletPosition, new List<IDroppableItemView> { droppableItemView });
            }
        }

        /// <summary>
        /// Raises the movement completed event.
        /// </summary>
        /// <param name="entityView">Entity view.</param>
        protected void OnMovementCompleted(IEntityView entityView)
        {
            // Release happens here, so a view is not returned to the factory while it is still
            // animating.
            EntityFactory.Release((IReleasable)(IMapEntityView)entityView);
        }

        /// <summary>
        /// Removes the entity.
        /// </summary>
        /// <param name="id">Identifier.</param>
        public void RemoveEntity(long id)
        {
            lock (DropItemsLockedForPickUp)
            {
                if (DropItemsLockedForPickUp.Contains(id))
                {
                    DropItemsLockedForPickUp.Remove(id);
                }
            }
            // Unlike ProcessEventServiceOnMapEntityRemoved, this releases the view at once even if
            // it is moving, and throws when the id is unknown.
            IDroppableItemView viewToRelease = RemoveReferencesToDroppableItem(id);
            EntityFactory.Release(viewToRelease);
        }

        /// <summary>
        /// Adds the droppable item.
        /// </summary>
        /// <param name="id">Identifier.</param>
        /// <param name="pMapPosition">Map position.</param>
        /// <param name="itemEntity">Item entity.</param>
        /// <param name="mapEntity">Map entity.</param>
        public void AddDroppableItem(long id, pMapPosition pMapPosition, pItemEntity itemEntity, pMapEntity mapEntity)
        {
            // The new view is built before any old entry for the same id is removed, so a repeated
            // add replaces the earlier view, which goes through the normal removal path.
            IDroppableItemView droppableItemView = EntityFactory.CreateDroppableItem();
            droppableItemView.Initialize(id,
                _itemStackFactory.CreateItemStack(itemEntity.item_stack.item.type, (byte)itemEntity.item_stack.size, itemEntity.item_stack.item.metadata), pMapPosition,
                _atlasResources, _itemBuilder);
            if (EntitiesPool.ContainsKey(id))
            {
                ProcessEventServiceOnMapEntityRemoved(id);
            }

            Vector3i chunkletPosition = Chunklet.ToChunkletPosition(droppableItemView.DroppableItem.Position3I);
            if (EntitiesInChunklets.ContainsKey(chunkletPosition))
            {
                EntitiesInChunklets[chunkletPosition].Add(droppableItemView);
            }
            else
            {
                EntitiesInChunklets.Add(chunkletPosition, new List<IDroppableItemView> { droppableItemView });
            }
            // The pool entry and the chunklet entry are both set before LocationChanged is
            // subscribed, so the handler can find the view in its chunklet list when the view
            // first moves.
            EntitiesPool[id] = droppableItemView;
            EntitiesPool[id].LocationChanged += DroppableItemViewOnLocationChanged;
            ChangeEntityLightLevel(droppableItemView, droppableItemView.DroppableItem.Position3I);

            if (EntityRenderersEnabled)
            {
                droppableItemView.CheckVisibility();
            }

            if (DroppableItemAdded != null)
            {
                DroppableItemAdded();
            }
        }

        /// <summary>
        /// Raises the map entity moved event.
        /// </summary>
        /// <param name="id">Identifier.</param>
        /// <param name="pMapPosition">Map position.</param>
        /// <param name="pitch">Pitch.</param>
        /// <param name="yaw">Yaw.</param>
        protected override void OnMapEntityMoved(long id, pMapPosition pMapPosition, float pitch = 0, float yaw = 0)
        {
            // Updates for ids that are not in the pool are ignored.
            if (!EntitiesPool.ContainsKey(id))
            {
                return;
            }
            // Keeps the view's current rotation and animates it to the world position, then stores
            // the server position on the entity.
            EntitiesPool[id].MoveTo(Chunk.ToWorldPosition(pMapPosition), EntitiesPool[id].MapEntity.Rotation, false);
            EntitiesPool[id].MapEntity.SetServerPosition(pMapPosition);
        }

        /// <summary>
        /// Processes the event service on map entity removed.
        /// </summary>
        /// <param name="id">Identifier.</param>
        protected override void ProcessEventServiceOnMapEntityRemoved(long id)
        {
            if (!EntitiesPool.ContainsKey(id))
            {
                return;
            }

            IDroppableItemView viewToRelease = RemoveReferencesToDroppableItem(id);

            // A view still running a MoveTo is released only when its movement completes, through
            // OnMovementCompleted.
            if (viewToRelease.IsMoving)
            {
                viewToRelease.MovementCompleted += OnMovementCompleted;
            }
            else
            {
                EntityFactory.Release(viewToRelease);
            }
        }

        /// <summary>
        /// Processes the event service on map entity thrown.
        /// </summary>
        /// <param name="id">Identifier.</param>
        /// <param name="pMapPosition">Map position.</param>
        /// <param name="itemEntity">Item entity.</param>
        /// <param name="mapEntity">Map entity.</param>
        /// <param name="sourcePlayerId">Source player id.</param>
        private void ProcessEventServiceOnMapEntityThrown(long id, pMapPosition pMapPosition, pItemEntity itemEntity, pMapEntity mapEntity, long sourcePlayerId)
        {
            // Only items thrown by the local player are added to the locked list, and they are
            // unlocked after the default delay; items from anyone else are added without a lock.
            if (sourcePlayerId == _playerController.Id)
            {
                lock (DropItemsLockedForPickUp)
                {
                    if (!DropItemsLockedForPickUp.Contains(id))
                    {
                        DropItemsLockedForPickUp.Add(id);
                    }
                }

                DelayedUnlockItemPickup(id);
            }
            AddDroppableItem(id, pMapPosition, itemEntity, mapEntity);
        }

        /// <summary>
        /// Removes the references to droppable item.
        /// </summary>
        /// <returns>The references to droppable item.</returns>
        /// <param name="id">Identifier.</param>
        private IDroppableItemView RemoveReferencesToDroppableItem(long id)
        {
            IDroppableItemView viewOfDroppableItem = EntitiesPool[id];
            // The chunklet comes from the item's current position; if the view is not in that
            // chunklet's list, only the pool entry is removed.
            Vector3i chunkletPosition = Chunklet.ToChunkletPosition(viewOfDroppableItem.DroppableItem.Position3I);

            SLogger.Log(SLogger.LogComponents.Blocks, "EntityPoolService - Before RemoveReferencesToDroppableItem id: " +
                id + "; _droppableItemsPool.contains: " + EntitiesPool.ContainsKey(id) + "; _droppableItemsInChunklets.ContainsKey(chunkletPosition): " + EntitiesInChunklets.ContainsKey(chunkletPosition));

            // The pool entry goes first, and an emptied chunklet list is then dropped as well.
            EntitiesPool.Remove(id);
            if (EntitiesInChunklets.ContainsKey(chunkletPosition))
            {
                List<IDroppableItemView> viewsInChunklet = EntitiesInChunklets[chunkletPosition];
                if (viewsInChunklet.Contains(viewOfDroppableItem))
                {
                    viewsInChunklet.Remove(viewOfDroppableItem);
                    if (viewsInChunklet.Count == 0)
                    {
                        EntitiesInChunklets.Remove(chunkletPosition);
                    }
                }
            }
            SLogger.Log(SLogger.LogComponents.Blocks, "EntityPoolService - Before RemoveReferencesToDroppableItem id: " +
                id + "; _droppableItemsPool.contains: " + EntitiesPool.ContainsKey(id) + "; _droppableItemsInChunklets.ContainsKey(chunkletPosition): " + EntitiesInChunklets.ContainsKey(chunkletPosition));
            return viewOfDroppableItem;
        }

        #endregion
    }
}
