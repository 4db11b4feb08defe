/*
 * Extends the base player pool with two sub-pools, one for dropped items and one for mobs and
 * projectiles. Each lifecycle call (initialize, chunk clearing, pool clearing, renderer toggling,
 * light, visibility, release) goes to the base first and then to both sub-pools. Server map-entity
 * updates are routed to a sub-pool by entity type. Damage events are resolved by looking the
 * victim and the attacker up in turn: the local player, then the other-player pool, then the mob
 * pool. The sub-pools' own events are raised again from here, so listeners subscribe in one place;
 * arrow pick-up locks are kept here, apart from the item locks in the item pool.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using Planet.Controller;
using Planet.Controller.Audio;
using Planet.Controller.Entity;
using Planet.Controller.Environment;
using Planet.Model.Environment;
using Planet.Model.Map;
using Planet.Model.Network.Multiplayer;
using Planet.Service.Friendship;
using Planet.Service.Network;
using Planet.Tools.Map;
using Planet.View.Entity;
using protocol;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;
using UnityEngine;

namespace Planet.Service.EntityPool
{
    /// <summary>
    /// The survival game's pool: the other players as in creative, plus the mobs and projectiles
    /// and the dropped items the server reports, and the damage dealt to any of them or to the
    /// local player.
    /// </summary>
    public class SurvivalEntityPoolService : EntityPoolService, ISurvivalEntityPoolService
    {
        /// <summary>
        /// Any id found in its DroppableItemsPool is treated as an item; pick-up and removal treat
        /// every other id as an arrow held by the map entity pool.
        /// </summary>
        private readonly IDroppableItemPoolService _droppableItemPoolService;
        /// <summary>
        /// Holds mobs and projectiles; its dictionaries are exposed as MapEntities and
        /// MapEntityPool and are the last place the damage lookups search.
        /// </summary>
        private readonly MapEntityPoolService _mapEntityPoolService;

        public SurvivalEntityPoolService(
            [Resource("Prefabs/Entity/Entities", Name = "Entities", DontCreateDuplicates = true)] TestableGameObject obj,
            IEntityFactory entityFactory,
            IProcessEventService processEventService,
            IEnvironmentController environmentController,
            IPlayerController playerController,
            IThreadController threadController,
            IAudioController audioController,
            IMap map,
            IRender render,
            IFriendshipService friendshipService,
            IDroppableItemPoolService droppableItemPoolService,
            MapEntityPoolService mapEntityPoolService)
            : base(obj, entityFactory, processEventService, environmentController, playerController,
                threadController, audioController, map, render, friendshipService)
        {
            _droppableItemPoolService = droppableItemPoolService;
            _mapEntityPoolService = mapEntityPoolService;
            // Removals in this class lock on this list itself, because one of them runs on a timer
            // thread.
            ArrowsLockedForPickUp = new List<long>();
        }

        /// <summary>
        /// Raised only for hits on the local player, with the striker's name and Unity position
        /// (empty and Vector3.zero when no striker is found) and the fatal flag.
        /// </summary>
        public event Action<string, Vector3, bool> PlayerHit;
        /// <summary>
        /// Raised only when another player, not a mob, takes a fatal hit: victim name, victim id,
        /// striker name and damage type.
        /// </summary>
        public event Action<string, long, string, pDamageType> EntityKilled;
        /// <summary>
        /// Carries the map entity pool's projectile id, shooter id, ray and distance unchanged.
        /// </summary>
        public event Action<long, long, Ray, float> CheckIntersection;
        /// <summary>
        /// Raised each time the dropped item pool reports an added item.
        /// </summary>
        public event Action DroppableItemAdded;

        public Dictionary<Vector3i, List<IMapEntityView>> MapEntities
        {
            get { return _mapEntityPoolService.MapEntities; }
        }

        /// <summary>
        /// Keyed by entity id; the damage handler and FindStriker search it after the other-player
        /// pool.
        /// </summary>
        public Dictionary<long, IMapEntityView> MapEntityPool
        {
            get { return _mapEntityPoolService.EntitiesPool; }
        }

        public Dictionary<Vector3i, List<IDroppableItemView>> DroppableItems
        {
            get { return _droppableItemPoolService.DroppableItems; }
        }

        /// <summary>
        /// Item locks live in the item pool; arrow locks are kept apart in ArrowsLockedForPickUp.
        /// </summary>
        public List<long> DropItemsLockedForPickUp
        {
            get { return _droppableItemPoolService.DropItemsLockedForPickUp; }
        }

        /// <summary>
        /// Stuck arrows already asked for; a failed pick-up unlocks them after a delay.
        /// </summary>
        public List<long> ArrowsLockedForPickUp { get; private set; }

        /// <summary>
        /// Base first, then the item pool, then the map entity pool; the overrides below keep the
        /// same base-first order.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
            _droppableItemPoolService.Initialize();
            _mapEntityPoolService.Initialize();
        }

        public void CheckInitialAnimationDroppableItem()
        {
            _droppableItemPoolService.CheckAnimationDroppableItems();
        }

        /// <summary>
        /// An id in ArrowsLockedForPickUp is unlocked here by a one-shot timer, and any other id
        /// goes to the item pool's own delayed unlock. System.Timers.Timer takes milliseconds, so
        /// the default 3000 is three seconds.
        /// </summary>
        public void DelayedUnlockItemPickup(long id, float dropItemUnlockInterval = 3000)
        {
            if (ArrowsLockedForPickUp.Contains(id))
            {
                // Same one-shot unlock as for dropped items; the timer runs off the main thread.
                var timer = new Timer { Interval = dropItemUnlockInterval, AutoReset = false };
                // Elapsed fires on a thread-pool thread, hence the lock; since AutoReset is false
                // the handler runs once and disposes the timer itself.
                timer.Elapsed += (sender, args) =>
                {
                    lock (ArrowsLockedForPickUp)
                        ArrowsLockedForPickUp.Remove(id);
                    timer.Dispose();
                };
                timer.Start();
                // Returning here keeps an arrow id from also reaching the item pool.
                return;
            }
            _droppableItemPoolService.DelayedUnlockItemPickup(id, dropItemUnlockInterval);
        }

        /// <summary>
        /// A dropped item flies to the picker; a picked-up arrow just goes.
        /// </summary>
        public void PickUpDropItem(long id, Vector3 pickerPosition)
        {
            // Ids the item pool does not know fall through to removal, which treats them as arrows
            // in the map entity pool.
            if (_droppableItemPoolService.DroppableItemsPool.ContainsKey(id))
            {
                _droppableItemPoolService.PickUpItem(id, pickerPosition);
                return;
            }
            RemoveDroppableItem(id);
        }

        /// <summary>
        /// Same split as pick-up: an item-pool id is removed there only; any other id leaves the
        /// arrow locks and the map entity pool. Example: a locked arrow id 42 is unknown to the
        /// item pool, so it is taken out of ArrowsLockedForPickUp and removed from the map entity
        /// pool.
        /// </summary>
        public void RemoveDroppableItem(long id)
        {
            if (_droppableItemPoolService.DroppableItemsPool.ContainsKey(id))
            {
                _droppableItemPoolService.RemoveEntity(id);
                return;
            }
            // Locked because a pending unlock timer may remove from the list on another thread at
            // the same moment.
            lock (ArrowsLockedForPickUp)
                ArrowsLockedForPickUp.Remove(id);
            _mapEntityPoolService.RemoveEntity(id);
        }

        public override void ClearChunkEntities(Vector2i chunkPosition)
        {
            base.ClearChunkEntities(chunkPosition);
            _droppableItemPoolService.ClearChunkEntities(chunkPosition);
            _mapEntityPoolService.ClearChunkEntities(chunkPosition);
        }

        public override void ClearEntityPools()
        {
            base.ClearEntityPools();
            _droppableItemPoolService.ClearEntityPools();
            _mapEntityPoolService.ClearEntityPools();
            // Arrow locks are cleared with the pools; a timer still pending for one of them later
            // finds nothing to remove.
            ArrowsLockedForPickUp.Clear();
        }

        public override void EnableEntityRenderers(bool enable)
        {
            base.EnableEntityRenderers(enable);
            _droppableItemPoolService.EnableEntityRenderers(enable);
            _mapEntityPoolService.EnableEntityRenderers(enable);
        }

        public override void UpdateEntityLight(Vector3i chunkletPosition)
        {
            base.UpdateEntityLight(chunkletPosition);
            _droppableItemPoolService.UpdateEntityLight(chunkletPosition);
            _mapEntityPoolService.UpdateEntityLight(chunkletPosition);
        }

        public override void UpdateEntityLight()
        {
            base.UpdateEntityLight();
            _droppableItemPoolService.UpdateEntityLight();
            _mapEntityPoolService.UpdateEntityLight();
        }

        public override void CheckVisibilityEntity(Vector3i position, bool nearPlayer)
        {
            base.CheckVisibilityEntity(position, nearPlayer);
            _droppableItemPoolService.CheckVisibilityEntity(position, nearPlayer);
            _mapEntityPoolService.CheckVisibilityEntity(position, nearPlayer);
        }

        public override IList<IReleasable> Release()
        {
            // The list returned comes from the base pool alone.
            IList<IReleasable> released = base.Release();
            _droppableItemPoolService.Release();
            _mapEntityPoolService.Release();
            return released;
        }

        /// <summary>
        /// Each handler attached here is detached in Unsubscribe, so a Subscribe after an
        /// Unsubscribe leaves one copy of each attached.
        /// </summary>
        protected override void Subscribe()
        {
            base.Subscribe();
            ProcessEventService.MapEntityUpdated += ProcessEventServiceOnMapEntityUpdated;
            ProcessEventService.EntityDamaged += ProcessEventServiceOnEntityDamaged;
            _droppableItemPoolService.DroppableItemAdded += DroppableItemPoolServiceOnDroppableItemAdded;
            _mapEntityPoolService.CheckIntersection += MapEntityPoolServiceOnCheckIntersection;
        }

        protected override void Unsubscribe()
        {
            base.Unsubscribe();
            ProcessEventService.MapEntityUpdated -= ProcessEventServiceOnMapEntityUpdated;
            ProcessEventService.EntityDamaged -= ProcessEventServiceOnEntityDamaged;
            _droppableItemPoolService.DroppableItemAdded -= DroppableItemPoolServiceOnDroppableItemAdded;
            _mapEntityPoolService.CheckIntersection -= MapEntityPoolServiceOnCheckIntersection;
        }

        /// <summary>
        /// Armor and life of the other players only matter in survival.
        /// </summary>
        protected override void UpdateEnemy(EnemyInfo enemyInfo, IEnemyView enemyView)
        {
            // Alive is nullable: a missing value leaves the view as it is, and only an explicit
            // true revives a dead view. Both calls pass the current renderer state, so a revived
            // or re-dressed view matches whether entities are shown.
            if (enemyInfo.Alive != null && (bool)enemyInfo.Alive && enemyView.Dead)
                enemyView.Resurrect(EntityRenderersEnabled);

            if (enemyInfo.Armor != null)
                enemyView.WearArmor(enemyInfo.Armor, EntityRenderersEnabled);

            base.UpdateEnemy(enemyInfo, enemyView);
        }

        /// <summary>
        /// Items go to the dropped item pool, every other kind to the mob and projectile pool.
        /// </summary>
        private void ProcessEventServiceOnMapEntityUpdated(pMapEntityUpdatedEvent @event)
        {
            // Events with no payload or no entity are ignored.
            if (@event == null || @event.entity == null)
                return;
            if (@event.entity.type == pMapEntityType.ITEM_ENTITY)
                _droppableItemPoolService.MapEntityUpdated(@event);
            else
                _mapEntityPoolService.MapEntityUpdated(@event);
        }

        /// <summary>
        /// The local player's hits go to the game process (a fatal one also records the killer);
        /// another player or a mob flashes red, and dies when the hit was fatal.
        /// </summary>
        private void ProcessEventServiceOnEntityDamaged(long entityId, long attackerId, bool isFatal, pDamageType damageType)
        {
            // These defaults stay when FindStriker finds no one, so handlers then get an empty
            // name and Vector3.zero.
            string strikerName = string.Empty;
            Vector3 strikerPosition = Vector3.zero;
            FindStriker(attackerId, ref strikerName, ref strikerPosition);

            // The local player is checked first, so its own id never reaches the pool lookups
            // below.
            if (entityId == PlayerController.Id)
            {
                if (isFatal)
                {
                    PlayerController.KillerId = attackerId;
                    // The striker's Unity position is turned into map coordinates; with no striker
                    // found this is the conversion of Vector3.zero.
                    PlayerController.KillerPosition = Vector3i.Unity2MapPosition(strikerPosition);
                    PlayerController.LethalDamageType = damageType;
                }
                // Copied to a local before the null check, so a handler removed between the check
                // and the call cannot make the call null.
                Action<string, Vector3, bool> playerHit = PlayerHit;
                if (playerHit != null)
                    playerHit(strikerName, strikerPosition, isFatal);
                return;
            }

            IEnemyView enemyView;
            if (EntitiesPool.TryGetValue(entityId, out enemyView))
            {
                // Hits on an already dead player view are ignored, so a second fatal hit does not
                // raise EntityKilled again.
                if (enemyView.Dead)
                    return;
                // The damage flash is tinted by the light level the view last had.
                enemyView.VisualizeDamage(EnvironmentController.LightLevelToColor(enemyView.LastLightLevel));
                if (isFatal)
                {
                    enemyView.Die(null);
                    Action<string, long, string, pDamageType> entityKilled = EntityKilled;
                    if (entityKilled != null)
                        entityKilled(enemyView.Enemy.Name, entityId, strikerName, damageType);
                }
                return;
            }

            IMapEntityView mapEntityView;
            // Map entities that are not mobs are skipped by the cast below, as are mobs already
            // dead.
            if (MapEntityPool.TryGetValue(entityId, out mapEntityView))
            {
                var mobView = mapEntityView as IMobEntityView;
                if (mobView == null || mobView.Mob.Dead)
                    return;
                mobView.VisualizeDamage(EnvironmentController.LightLevelToColor(mobView.LastLightLevel));
                // A mob's death raises no EntityKilled; that event is only for other players.
                if (isFatal)
                    mobView.Die();
            }
        }

        /// <summary>
        /// Name and position of the one who struck; nothing for damage without a striker.
        /// </summary>
        private void FindStriker(long attackerId, ref string name, ref Vector3 position)
        {
            // An attacker id of 0 leaves name and position as the caller set them.
            if (attackerId == 0)
                return;
            // Same search order as for the victim: local player, other players, then map entities.
            if (attackerId == PlayerController.Id)
            {
                name = PlayerController.Name;
                position = PlayerController.Position;
                return;
            }
            IEnemyView enemyView;
            if (EntitiesPool.TryGetValue(attackerId, out enemyView))
            {
                name = enemyView.Enemy.Name;
                position = enemyView.Enemy.Position;
                return;
            }
            IMapEntityView mapEntityView;
            if (MapEntityPool.TryGetValue(attackerId, out mapEntityView))
            {
                var mobView = mapEntityView as IMobEntityView;
                // A non-mob attacker gets an empty name but still supplies its position.
                name = mobView != null ? mobView.Mob.Name : string.Empty;
                position = mapEntityView.MapEntity.Position;
            }
        }

        private void DroppableItemPoolServiceOnDroppableItemAdded()
        {
            Action handler = DroppableItemAdded;
            if (handler != null)
                handler();
        }

        private void MapEntityPoolServiceOnCheckIntersection(long projectileId, long shooterId, Ray ray, float distance)
        {
            // With no subscriber the check is dropped.
            Action<long, long, Ray, float> handler = CheckIntersection;
            if (handler != null)
                handler(projectileId, shooterId, ray, distance);
        }
    }
}
