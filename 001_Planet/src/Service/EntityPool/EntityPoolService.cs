/*
 * Keeps the client's views of other players in step with server events. A join creates a view
 * through the factory and files it both in the id-keyed pool and in the per-chunklet index. It
 * then applies skin, burning and status-effect state. Moves and actions are queued onto the main
 * thread, removals take the view out of both maps and release it to the factory, and friendship
 * events refresh the friendship status of pooled views. Handlers are attached by the base
 * Initialize. Release clears the thread queue, unsubscribes, clears the pools and destroys Obj,
 * then calls the base Release, which unsubscribes and clears the pools again.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Planet.Controller;
using Planet.Controller.Audio;
using Planet.Controller.Entity;
using Planet.Controller.Environment;
using Planet.Enums;
using Planet.Enums.Thread;
using Planet.Model.Environment;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Model.Network.Multiplayer;
using Planet.Service.Friendship;
using Planet.Service.Network;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View.Entity;

using protocol;

using Uniject;
using Uniject.Impl;
using Uniject.Interface;

using UnityEngine;

using IThreadController = Planet.Controller.IThreadController;

namespace Planet.Service.EntityPool
{
    public class EntityPoolService : EntityPoolServiceBase<IEnemyView>, IEntityPoolService
    {
        /// <summary>
        /// Distance in world units below which a non-sneaking enemy's move plays a step sound for
        /// the block under its feet.
        /// </summary>
        private const float MaxEnemyStepDistance = 8f;

        public const string EnemiesHolderName = "Entities/Enemies";

        protected readonly IAudioController AudioController;
        protected readonly IPlayerController PlayerController;
        protected readonly IMap Map;
        protected readonly IRender Render;
        private readonly IFriendshipService _friendshipService;
        protected readonly IThreadController ThreadController;

        /// <summary>
        /// The game object is supplied through the resource attribute, and the other dependencies
        /// are only stored here. The base constructor creates the empty pool and chunklet index,
        /// and no events are attached until Initialize runs Subscribe.
        /// </summary>
        public EntityPoolService([Resource("Prefabs/Entity/Entities", Name = "Entities", DontCreateDuplicates = true)]
                                 TestableGameObject obj,
                                 IEntityFactory entityFactory,
                                 IProcessEventService processEventService,
                                 IEnvironmentController environmentController,
                                 IPlayerController playerController,
                                 IThreadController threadController,
                                 IAudioController audioController,
                                 IMap map,
                                 IRender render,
                                 IFriendshipService friendshipService)
            : base(obj, processEventService, environmentController, entityFactory)
        {
            PlayerController = playerController;
            ThreadController = threadController;
            AudioController = audioController;
            Map = map;
            Render = render;
            _friendshipService = friendshipService;
        }

        /// <summary>
        /// Returns the live chunklet index itself, so a caller that edits this dictionary changes
        /// the service's own bookkeeping.
        /// </summary>
        public Dictionary<Vector3i, List<IEnemyView>> Enemies
        {
            get
            {
                return EntitiesInChunklets;
            }
        }

        /// <summary>
        /// Only a player already in the pool plays the dig animation; an unknown id is ignored.
        /// </summary>
        public void PlayBuildAnimation(long playerId)
        {
            if (EntitiesPool.ContainsKey(playerId))
            {
                IEnemyView enemyView = EntitiesPool[playerId];
                enemyView.DigAnimation(true);
            }
        }

        public override IList<IReleasable> Release()
        {
            // Clears the AnotherThreadQueue task type first. This is the same queue the move and
            // action handlers post to, and it is cleared before the views those tasks capture are
            // released.
            ThreadController.Clear(TaskType.AnotherThreadQueue);
            Unsubscribe();

            ClearEntityPools();

            Obj.Destroy();

            return base.Release();
        }

        /// <summary>
        /// An update for an id that is not in the pool is dropped.
        /// </summary>
        private void ProcessEventServiceOnEnemyUpdated(EnemyInfo enemyInfo)
        {
            IEnemyView enemyView;
            EntitiesPool.TryGetValue(enemyInfo.Id, out enemyView);
            if (ReferenceEquals(enemyView, null))
                return;
            UpdateEnemy(enemyInfo, enemyView);
        }

        /// <summary>
        /// The chunklet is computed from the view's current position. The view is removed from that
        /// chunklet's list only if it is actually there, and an emptied list is deleted so that the
        /// index keeps keys only for occupied chunklets. Even when the index entry is not found,
        /// the view is still released to the factory and removed from the pool.
        /// </summary>
        protected virtual void RemoveEnemy(long id)
        {
            IEnemyView enemyView;
            if (!EntitiesPool.TryGetValue(id, out enemyView))
                return;
            Vector3i chunkletPosition = Chunklet.ToChunkletPosition(enemyView.Enemy.Position3I);
            if (EntitiesInChunklets.ContainsKey(chunkletPosition) && EntitiesInChunklets[chunkletPosition].Contains(enemyView))
            {
                EntitiesInChunklets[chunkletPosition].Remove(enemyView);
                if (EntitiesInChunklets[chunkletPosition].Count == 0)
                    EntitiesInChunklets.Remove(chunkletPosition);
            }
            EntityFactory.Release(enemyView);
            EntitiesPool.Remove(id);
        }

        /// <summary>
        /// The local player's id returns the controller position. For any other id the pool is
        /// scanned linearly, comparing Enemy.Id rather than the key, and defaultPosition is
        /// returned when nothing matches.
        /// </summary>
        protected Vector3 GetLivingEntityPositionById(long id, Vector3 defaultPosition)
        {
            if (id == PlayerController.Id)
                return PlayerController.Position;
            foreach (KeyValuePair<long, IEnemyView> enemyKvp in EntitiesPool)
            {
                if (EntitiesPool[enemyKvp.Key].Enemy.Id == id)
                {
                    return EntitiesPool[enemyKvp.Key].Enemy.Position;
                }
            }
            return defaultPosition;
        }

        /// <summary>
        /// Called from the base Initialize. Each handler added here has a matching removal in
        /// Unsubscribe, and the two lists must stay in step.
        /// </summary>
        protected override void Subscribe()
        {
            PlayerController.TransformChanged += PlayerControllerOnTransformChanged;
            ProcessEventService.EnemyJoined += ProcessEventServiceOnEnemyJoined;
            ProcessEventService.EnemyRemoved += ProcessEventServiceOnEnemyRemoved;
            ProcessEventService.EnemyMoved += ProcessEventServiceOnEnemyMoved;
            ProcessEventService.EnemyActioned += ProcessEventServiceOnEnemyActioned;
            ProcessEventService.EnemyUpdated += ProcessEventServiceOnEnemyUpdated;
            _friendshipService.FriendListUpdated += FriendshipServiceOnUpdated;
            _friendshipService.FriendUpdated += FriendshipServiceOnFriendUpdated;
        }

        protected override void Unsubscribe()
        {
            PlayerController.TransformChanged -= PlayerControllerOnTransformChanged;
            ProcessEventService.EnemyJoined -= ProcessEventServiceOnEnemyJoined;
            ProcessEventService.EnemyRemoved -= ProcessEventServiceOnEnemyRemoved;
            ProcessEventService.EnemyMoved -= ProcessEventServiceOnEnemyMoved;
            ProcessEventService.EnemyActioned -= ProcessEventServiceOnEnemyActioned;
            ProcessEventService.EnemyUpdated -= ProcessEventServiceOnEnemyUpdated;
            _friendshipService.FriendListUpdated -= FriendshipServiceOnUpdated;
            _friendshipService.FriendUpdated -= FriendshipServiceOnFriendUpdated;
        }

        /// <summary>
        /// SkinId, IsBurning and StatusEffectsList are applied only when set, so a partial update
        /// leaves the other state alone. The friendship status is looked up on every call and
        /// written to the passed info object before the view redraws.
        /// </summary>
        protected virtual void UpdateEnemy(EnemyInfo enemyInfo, IEnemyView enemyView)
        {
            if (enemyInfo.SkinId != null)
                enemyView.SetSkin((int) enemyInfo.SkinId);

            if (enemyInfo.IsBurning != null)
                enemyView.BurningParticle((bool) enemyInfo.IsBurning);

            if (enemyInfo.StatusEffectsList != null)
                UpdateEnemyStatusEffects(enemyInfo.Id, enemyInfo.StatusEffectsList);

            enemyInfo.FriendshipStatus = _friendshipService.GetFriendshipStatus(enemyInfo.Id);

            enemyView.Update();
        }

        /// <summary>
        /// Any running effect is always stopped first. A dead enemy then gets nothing more, and an
        /// empty or null list leaves the avatar visible with no colour effect.
        /// </summary>
        private void UpdateEnemyStatusEffects(long id, List<pStatusEffect> currentEffects)
        {
            if (!EntitiesPool.ContainsKey(id))
            {
                return;
            }

            var enemy = EntitiesPool[id];
            enemy.StopStatusEffect();

            if (enemy.Dead)
            {
                return;
            }

            // The renderer is re-enabled before checking effects, so losing invisibility makes the avatar
            // visible again.
            enemy.EnableRenderer(true);

            if(currentEffects == null || currentEffects.Count == 0)
                return;

            for (int i = 0; i < currentEffects.Count; i++)
            {
                // The search stops at the first invisibility entry; one is enough to hide the
                // avatar.
                if (currentEffects[i].type == pStatusEffectType.INVISIBILITY)
                {
                    // Invisibility hides the avatar, yet the colour effect below still runs
                    // for the whole list.
                    enemy.EnableRenderer(false);
                    break;
                }
            }

            // The colour is derived from the full effect list, not just from the invisibility
            // entry.
            enemy.PlayStatusEffectWithColor(enemy.CalcPotionLiquidColor(currentEffects));
        }

        /// <summary>
        /// Only a pooled player is touched. Friendship status, online flag and skin are written
        /// into the view's own info, and Update then applies them before the change is logged.
        /// </summary>
        private void FriendshipServiceOnFriendUpdated(pUserInfo userInfo, bool isOnline, bool notify)
        {
            if (EntitiesPool.ContainsKey(userInfo.id))
            {
                EnemyInfo enemyInfo = EntitiesPool[userInfo.id].Enemy.Info;
                enemyInfo.FriendshipStatus = _friendshipService.GetFriendshipStatus(userInfo.id);
                enemyInfo.IsOnline = isOnline;
                enemyInfo.SkinId = userInfo.skin;
                EntitiesPool[userInfo.id].Update();
                SLogger.Log(SLogger.LogComponents.Friendship,
                            string.Format("FriendshipServiceOnFriendUpdated [id: {0}, nickname: {1} skin: {2}, is online: {3}]",
                                          enemyInfo.Id,
                                          enemyInfo.Name,
                                          enemyInfo.SkinId,
                                          enemyInfo.IsOnline));
            }
        }

        /// <summary>
        /// A whole friend-list change refreshes the friendship status of every pooled enemy,
        /// because any of them may have been added or removed.
        /// </summary>
        private void FriendshipServiceOnUpdated()
        {
            foreach (KeyValuePair<long, IEnemyView> enemyView in EntitiesPool)
            {
                EnemyInfo enemyInfo = enemyView.Value.Enemy.Info;
                enemyInfo.FriendshipStatus = _friendshipService.GetFriendshipStatus(enemyInfo.Id);
                enemyView.Value.Update();
            }
        }

        /// <summary>
        /// Reads the position from the view itself and skips views that are not yet initialized.
        /// forceChange recolours the view even when the light level is the same as last time.
        /// </summary>
        protected void ChangeEntityLightLevel(IMapEntityView mapEntityView, bool forceChange = false)
        {
            if (!mapEntityView.IsInitialized)
                return;
            Vector3i position = mapEntityView.MapEntity.Position3I;
            ChangeEntityLightLevel(mapEntityView, position, forceChange);
        }

        /// <summary>
        /// The light is refreshed on every location change. The chunklet index is changed only when
        /// the enemy crossed into another chunklet and was registered under the old one. With
        /// renderers on, visibility is rechecked before the entry moves, and an emptied old list is
        /// deleted.
        /// </summary>
        protected virtual void EnemyViewOnLocationChanged(IMapEntityView entityView, Vector3i lastPosition)
        {
            ChangeEntityLightLevel(entityView);
            IEnemyView enemyView = (IEnemyView)entityView;
            Vector3i lastChunkletPosition = Chunklet.ToChunkletPosition(lastPosition);
            Vector3i chunkletPosition = Chunklet.ToChunkletPosition(enemyView.Enemy.Position3I);
            if (chunkletPosition != lastChunkletPosition && EntitiesInChunklets.ContainsKey(lastChunkletPosition) &&
                EntitiesInChunklets[lastChunkletPosition].Contains(enemyView))
            {
                if (EntityRenderersEnabled)
                    enemyView.CheckVisibility();
                EntitiesInChunklets[lastChunkletPosition].Remove(enemyView);
                if (EntitiesInChunklets[lastChunkletPosition].Count == 0)
                    EntitiesInChunklets.Remove(lastChunkletPosition);
                if (EntitiesInChunklets.ContainsKey(chunkletPosition))
                    EntitiesInChunklets[chunkletPosition].Add(enemyView);
                else
                    EntitiesInChunklets.Add(chunkletPosition, new List<IEnemyView>
                        {
                            enemyView
                        });
            }
        }

        private void ProcessEventServiceOnEnemyActioned(long id, ActionType actionType, int weaponId, short metaData)
        {
            IEnemyView enemyView;
            EntitiesPool.TryGetValue(id, out enemyView);
            // Actions are ignored while renderers are off, for unknown ids and for dead enemies.
            // Otherwise the view is captured and the action runs later on the main thread.
            if (!EntityRenderersEnabled || ReferenceEquals(enemyView, null) || enemyView.Dead)
                return;

            ThreadController.AddTaskToMainThread(() => { enemyView.Action(actionType, weaponId, metaData); },
                                                 false,
                                                 TaskType.AnotherThreadQueue);
        }

        private void ProcessEventServiceOnEnemyJoined(EnemyInfo enemyInfo)
        {
            // The new view is created and initialized before the duplicate check. A rejoining id
            // therefore has its old view removed and released first, and only then is the fresh
            // view added under the same key.
            IEnemyView enemyView = EntityFactory.CreateEnemy();
            enemyView.Init(enemyInfo);
            if (EntitiesPool.ContainsKey(enemyInfo.Id))
                RemoveEnemy(enemyInfo.Id);
            EntitiesPool.Add(enemyInfo.Id, enemyView);
            Vector3i chunkletPosition = Chunklet.ToChunkletPosition(enemyView.Enemy.Position3I);
            if (EntitiesInChunklets.ContainsKey(chunkletPosition))
                EntitiesInChunklets[chunkletPosition].Add(enemyView);
            else
                EntitiesInChunklets.Add(chunkletPosition, new List<IEnemyView>
                    {
                        enemyView
                    });
            // Hooking LocationChanged keeps the chunklet index following the enemy as it moves.
            enemyView.LocationChanged += EnemyViewOnLocationChanged;
            ChangeEntityLightLevel(enemyView);
            // A null Alive counts as alive. Only an explicit false, or renderers being off, starts
            // the view disabled; otherwise CheckVisibility decides.
            if (!EntityRenderersEnabled || (enemyInfo.Alive != null && !(bool) enemyInfo.Alive))
                enemyView.Enabled = false;
            else
                enemyView.CheckVisibility();
            UpdateEnemy(enemyInfo, enemyView);
        }

        protected virtual void PlayerControllerOnTransformChanged(Vector3 at,
                                                                  float yaw,
                                                                  float pitch,
                                                                  long movedAtTime,
                                                                  bool changedBlock,
                                                                  bool? isLanding,
                                                                  pMovementType? movementType)
        {
            // Work is done only when the player changed block. Each enemy's nickname is then shown
            // while its distance to the player is below the fog start distance. For example, with
            // a fog start of 50 an enemy 30 units away shows its name and one 60 units away does
            // not.
            if (!changedBlock) return;

            foreach (var enemyView in EntitiesPool)
            {
                float distance = (PlayerController.Position - enemyView.Value.Transform.Position).magnitude;
                enemyView.Value.SetNickNameVisible(distance < Render.FogStartDistance);
            }
        }

        private void ProcessEventServiceOnEnemyMoved(long id, pMapPosition pMapPosition, bool isInstant, pMovementType movementType)
        {
            IEnemyView enemyView;
            EntitiesPool.TryGetValue(id, out enemyView);
            if (ReferenceEquals(enemyView, null))
                return;

            // The world position is computed here on the event's thread. Everything else waits for
            // the main thread, where the view may already have been destroyed.
            Vector3 position = pMapPosition.ToWorldPosition();

            ThreadController.AddTaskToMainThread(() =>
            {
                if (enemyView.IsDestroyed)
                {
                    return;
                }

                var rotation = new Vector3(0, pMapPosition.yaw * 1.4055399f);
                enemyView.Enemy.IsSneaking = movementType == pMovementType.SNEAKING;
                // The view snaps without interpolation when the server asks for an instant move or
                // when renderers are disabled.
                enemyView.MoveTo(position, rotation, isInstant || !EntityRenderersEnabled);
                enemyView.Enemy.SetServerPosition(pMapPosition);

                float distance = (PlayerController.Position - position).magnitude;
                enemyView.SetNickNameVisible(distance < Render.FogStartDistance);
                // For example, a walking enemy 5 units away passes the check against 8. The block
                // 0.1 below its feet is then read, and any block other than air plays its step
                // sound. Sneaking enemies never play steps.
                if (distance < MaxEnemyStepDistance && !enemyView.Enemy.IsSneaking)
                {
                    BlockData block = Map.GetBlockData(Vector3i.Unity2MapPosition(position - new Vector3(0, 0.1f, 0)));
                    if (block.Id != (byte)BlockIdEnum.Air)
                        AudioController.PlayStep(block.Id, position);
                }
            },
            false,
            TaskType.AnotherThreadQueue);
        }

        private void ProcessEventServiceOnEnemyRemoved(long id)
        {
            RemoveEnemy(id);
        }
    }
}
