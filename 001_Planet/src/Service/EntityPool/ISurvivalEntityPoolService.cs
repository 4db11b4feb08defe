using System;
using System.Collections.Generic;
using Planet.Tools.Map;
using Planet.View.Entity;
using protocol;
using UnityEngine;

namespace Planet.Service.EntityPool
{
    /// <summary>
    /// The survival game's pools: other players, mobs and projectiles, and dropped items, with the
    /// damage and kill reports the game process turns into messages.
    /// </summary>
    public interface ISurvivalEntityPoolService : IEntityPoolService
    {
        /// <summary>
        /// The local player was damaged: the striker's name (empty if none), the striker's position
        /// (zero if none) and whether the hit was fatal.
        /// </summary>
        event Action<string, Vector3, bool> PlayerHit;
        /// <summary>
        /// Someone other than the local player died: the victim's name, its id, the striker's name
        /// (empty if none) and the kind of damage.
        /// </summary>
        event Action<string, long, string, pDamageType> EntityKilled;
        /// <summary>
        /// A flying projectile asks for a hit test: its id, the shooter's id, the ray of this frame
        /// and its length.
        /// </summary>
        event Action<long, long, Ray, float> CheckIntersection;
        event Action DroppableItemAdded;

        Dictionary<Vector3i, List<IMapEntityView>> MapEntities { get; }
        Dictionary<long, IMapEntityView> MapEntityPool { get; }
        Dictionary<Vector3i, List<IDroppableItemView>> DroppableItems { get; }
        List<long> DropItemsLockedForPickUp { get; }
        List<long> ArrowsLockedForPickUp { get; }

        void CheckInitialAnimationDroppableItem();
        void DelayedUnlockItemPickup(long id, float dropItemUnlockInterval = 3000);
        /// <summary>
        /// A dropped item or a stuck arrow was picked up by the one at the given position.
        /// </summary>
        void PickUpDropItem(long id, Vector3 pickerPosition);
        void RemoveDroppableItem(long id);
    }
}
