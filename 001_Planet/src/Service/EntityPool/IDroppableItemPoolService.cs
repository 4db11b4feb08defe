using System;
using System.Collections.Generic;
using Planet.Tools.Map;
using Planet.View.Entity;
using protocol;
using UnityEngine;

namespace Planet.Service.EntityPool
{
    /// <summary>
    /// Pool of the items lying on the map; ids in DropItemsLockedForPickUp are not asked for again
    /// until they are unlocked.
    /// </summary>
    public interface IDroppableItemPoolService : IEntityPoolServiceBase<IDroppableItemView>
    {
        event Action DroppableItemAdded;

        List<long> DropItemsLockedForPickUp { get; set; }
        Dictionary<Vector3i, List<IDroppableItemView>> DroppableItems { get; }
        Dictionary<long, IDroppableItemView> DroppableItemsPool { get; }

        void CheckAnimationDroppableItems();
        void DelayedUnlockItemPickup(long id, float dropItemUnlockInterval = 3000);
        /// <summary>
        /// An item entity reported by the server: thrown, moved or new.
        /// </summary>
        void MapEntityUpdated(pMapEntityUpdatedEvent @event);
        /// <summary>
        /// The item flies to the picker and is released when it arrives.
        /// </summary>
        void PickUpItem(long id, Vector3 sourcePlayerPosition);
        void RemoveEntity(long id);
        void AddDroppableItem(long id, pMapPosition pMapPosition, pItemEntity itemEntity, pMapEntity mapEntity);
    }
}
