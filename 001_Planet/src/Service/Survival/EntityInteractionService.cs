/*
 * Answers spatial questions about entities near the local player and near projectiles: what can be
 * hit or picked up, and whether an enemy occupies a block cell under a finger. Every query goes
 * through GetEntitiesWithinAABB, which turns a box into a range of chunklet indices and visits the
 * chunklets of loaded chunks. A getter method filters each chunklet's pooled views into one shared
 * list. The public methods build the query box from the player's or a projectile's bounding box.
 * They then narrow the candidates with ray-box tests and with squared distances compared against
 * the protocol's maximum hit distance.
 */
using System;
using System.Collections.Generic;
using Planet.Controller.Entity;
using Planet.Model;
using Planet.Model.Entity;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Model.Options;
using Planet.Service.EntityPool;
using Planet.Service.Map;
using Planet.Tools.Map;
using Planet.View.Entity;
using UnityEngine;
using Uniject.Interface;

namespace Planet.Service.Survival
{
    public class EntityInteractionService : IEntityInteractionService, IReleasable
    {
        /// <summary>
        /// Padding added on every side before the box is turned into chunklets, so entities filed
        /// under neighbouring chunklets are still visited. The getters test against the unpadded
        /// box. Several public methods also use it to widen their query boxes.
        /// </summary>
        public const float MaxEntityRadius = 2.0f;
        private readonly IMap _map;
        private readonly IRayBoxCollisionService _rayBoxCollisionService;
        private ISurvivalEntityPoolService _survivalEntityPoolService;
        private readonly IPlayerController _playerController;
        private readonly ISetupProtocolSettings _protocolSettings;
        /// <summary>
        /// Kept alongside its square so distance checks compare squared distances and skip a square
        /// root; for a hit distance of 3, positions up to squared distance 9 qualify.
        /// </summary>
        private float _maxHitDistance;
        private float _squareMaxHitDistance;

        public EntityInteractionService(
            IMap map,
            IEntityPoolService survivalEntityPoolService,
            IPlayerController playerController,
            ISetupProtocolSettings protocolSettings,
            IRayBoxCollisionService rayBoxCollisionService)
        {
            _map = map;
            // An explicit cast, so the constructor throws InvalidCastException if a pool not
            // implementing ISurvivalEntityPoolService is passed.
            _survivalEntityPoolService = (ISurvivalEntityPoolService) survivalEntityPoolService;
            _playerController = playerController;
            _protocolSettings = protocolSettings;
            // Values are read now and read again on Initialized, so later settings replace the
            // constructor-time ones.
            _protocolSettings.Initialized += ProtocolSettingsOnInitialized;
            _maxHitDistance = _protocolSettings.MaxHitDistance;
            _squareMaxHitDistance = _maxHitDistance * _maxHitDistance;
            _rayBoxCollisionService = rayBoxCollisionService;
        }

        private void ProtocolSettingsOnInitialized()
        {
            _maxHitDistance = _protocolSettings.MaxHitDistance;
            _squareMaxHitDistance = _maxHitDistance * _maxHitDistance;
            // MinTicksBetweenHits reaches the player controller only from this handler, never from
            // the constructor.
            _playerController.MinTicksBetweenHits = _protocolSettings.MinTicksBetweenHits;
        }

        /// <summary>
        /// Candidates are gathered per chunklet by entitiesGetter, which decides what counts as
        /// inside entityAABB; this method only chooses which chunklets to visit.
        /// </summary>
        private List<IEntity> GetEntitiesWithinAABB(AABB entityAABB, Action<AABB, Vector3i, List<IEntity>> entitiesGetter)
        {
            // Example: MinX 15.5 becomes floor(13.5) = 13 and MaxX 16.5 becomes floor(18.5) = 18,
            // before conversion to chunklet indices.
            int mapMinX = MathU.FloorToInt(entityAABB.MinX - MaxEntityRadius);
            int mapMaxX = MathU.FloorToInt(entityAABB.MaxX + MaxEntityRadius);
            int mapMinZ = MathU.FloorToInt(entityAABB.MinZ - MaxEntityRadius);
            int mapMaxZ = MathU.FloorToInt(entityAABB.MaxZ + MaxEntityRadius);
            int mapMinY = MathU.FloorToInt(entityAABB.MinY - MaxEntityRadius);
            int mapMaxY = MathU.FloorToInt(entityAABB.MaxY + MaxEntityRadius);

            Vector3i minChunkletPosition = Chunklet.ToChunkletPosition(mapMinX, mapMinY, mapMinZ);
            Vector3i maxChunkletPosition = Chunklet.ToChunkletPosition(mapMaxX, mapMaxY, mapMaxZ);

            var entityList = new List<IEntity>();

            for (int xPosition = minChunkletPosition.X; xPosition <= maxChunkletPosition.X; xPosition++)
            {
                for (int zPosition = minChunkletPosition.Z; zPosition <= maxChunkletPosition.Z; zPosition++)
                {
                    // A chunklet's X and Z double as its chunk's position, so chunks not present
                    // in the map are skipped along with all their chunklets.
                    var chunkPosition = new Vector2i(xPosition, zPosition);
                    if (_map.IsChunkPresent(chunkPosition))
                    {
                        for (int chunkletYPos = minChunkletPosition.Y; chunkletYPos <= maxChunkletPosition.Y; chunkletYPos++)
                        {
                            var chunkletPosition = new Vector3i(chunkPosition.X, chunkletYPos, chunkPosition.Z);
                            // All getters append to the same list, so results from every chunklet
                            // end up together in visiting order: X, then Z, then Y.
                            entitiesGetter(entityAABB, chunkletPosition, entityList);
                        }
                    }
                }
            }

            return entityList;
        }

        /// <summary>
        /// An enemy view passes when it is enabled and not dead and the enemy's box center lies
        /// inside entityAABB; a box that only overlaps does not count.
        /// </summary>
        private void GetEnemiesInBoundingBox(AABB entityAABB, Vector3i chunkletPosition, List<IEntity> boundingBoxesList)
        {
            if (_survivalEntityPoolService.Enemies.ContainsKey(chunkletPosition))
            {
                List<IEnemyView> enemies = _survivalEntityPoolService.Enemies[chunkletPosition];
                for (int index = 0; index < enemies.Count; index++)
                {
                    IEnemyView mobEntityView = enemies[index];
                    if (mobEntityView.Enabled && !mobEntityView.Dead && entityAABB.IsVec3Inside(mobEntityView.Enemy.BoundingBox.Center))
                        boundingBoxesList.Add(mobEntityView.Enemy);
                }
            }
            if (_survivalEntityPoolService.MapEntities.ContainsKey(chunkletPosition))
            {
                List<IMapEntityView> mapEntities = _survivalEntityPoolService.MapEntities[chunkletPosition];
                for (int index = 0; index < mapEntities.Count; index++)
                {
                    // Only map entities that are mob views count. It is the MapEntity, not the
                    // Mob, that goes into the list.
                    var mobEntityView = mapEntities[index] as IMobEntityView;
                    if (mobEntityView == null || !mobEntityView.Enabled || mobEntityView.Mob.Dead)
                        continue;
                    if (entityAABB.IsVec3Inside(mobEntityView.Mob.BoundingBox.Center))
                        boundingBoxesList.Add(mobEntityView.MapEntity);
                }
            }
        }

        private void GetDroppableItemsInBoundingBox(AABB entityAABB, Vector3i chunkletPosition,
            List<IEntity> boundingBoxesList)
        {
            if (_survivalEntityPoolService.DroppableItems.ContainsKey(chunkletPosition))
            {
                List<IDroppableItemView> droppableItems = _survivalEntityPoolService.DroppableItems[chunkletPosition];
                for (int index = 0; index < droppableItems.Count; index++)
                {
                    IDroppableItemView mobEntityView = droppableItems[index];
                    // Unlike the enemy getters, items count when their server-position box merely
                    // intersects entityAABB.
                    if (mobEntityView.Enabled && mobEntityView.DroppableItem.ServerPositionBoundingBox.IntersectWith(entityAABB))
                        boundingBoxesList.Add(mobEntityView.DroppableItem);
                }
            }
        }

        public List<IEntity> GetDroppableItemEntitiesNearPlayer()
        {
            // The pick-up box is the player's box grown by PickUpRadius on every axis.
            AABB localPlayerEntityAABB = _playerController.BoundingBox.Expand(_protocolSettings.PickUpRadius, _protocolSettings.PickUpRadius,
                _protocolSettings.PickUpRadius);
            return GetEntitiesWithinAABB(
                localPlayerEntityAABB, GetDroppableItemsInBoundingBox);
        }

        /// <summary>
        /// Returns where a projectile's ray first stops within distance. A block hit is returned as
        /// is, with shouldBeHidden false, and entities are not tested. Without a block hit, the
        /// nearest enemy or the local player along the ray wins: shouldBeHidden is set and that
        /// point is returned. Returns null when nothing is hit or the projectile is not in the
        /// pool.
        /// </summary>
        public Vector3? ProjectileEntityCheckIntersection(long projectileEntityId, long shooterId, Ray ray, float distance,
            out bool shouldBeHidden)
        {
            shouldBeHidden = false;
            Vector3? blockIntersection = _rayBoxCollisionService.Intersection(ray, distance, false, false).Second;
            if (!blockIntersection.HasValue)
            {
                // No block intersection. Get a box enlarged to the arrow direction
                if (_survivalEntityPoolService.MapEntityPool.ContainsKey(projectileEntityId))
                {
                    IMapEntityView projectileEntityView = _survivalEntityPoolService.MapEntityPool[projectileEntityId];
                    Vector3 direction = ray.direction;
                    // The projectile box is swept by direction*distance and padded 2, 1, 2, so
                    // enemies along the whole path become candidates.
                    AABB entityAABB = projectileEntityView.MapEntity.BoundingBox.AddCoord(direction.x*distance,
                        direction.y*distance, direction.z*distance).Expand(MaxEntityRadius, 1.0f, MaxEntityRadius);
                    List<IEntity> enemiesInBoundingBoxes =
                        GetEntitiesWithinAABB(entityAABB, GetEnemiesInBoundingBox);
                    // Starts at float.MaxValue, so with no hits the test below fails for any
                    // finite distance and the null block result is returned.
                    var minimumEntityDistance = float.MaxValue;

                    // Check Entities intersections
                    for (int index = 0; index < enemiesInBoundingBoxes.Count; index++)
                    {
                        IEntity livingMapEntity = enemiesInBoundingBoxes[index];
                        if(livingMapEntity.Id == shooterId)
                            continue;
                        
                        float entityIntersection = _rayBoxCollisionService.RayBoxIntersection(
                            ray,
                            livingMapEntity.BoundingBox.Center,
                            livingMapEntity.BoundingBox.Size);
                        if (entityIntersection < minimumEntityDistance)
                            minimumEntityDistance = entityIntersection;
                    }

                    // Check local player intersection
                    if (_playerController.Id != shooterId)
                    {
                        float localPlayerIntersection = _rayBoxCollisionService.RayBoxIntersection(
                            ray,
                            _playerController.BoundingBox.Center,
                            _playerController.BoundingBox.Size);

                        if (localPlayerIntersection < minimumEntityDistance)
                            minimumEntityDistance = localPlayerIntersection;
                    }

                    // A hit beyond the travel distance is ignored, for example an enemy at 5 when
                    // distance is 3.
                    if (minimumEntityDistance <= distance)
                    {
                        shouldBeHidden = true;
                        return ray.GetPoint(minimumEntityDistance);
                    }
                }
            }
            return blockIntersection;
        }

        public bool CheckIntersectionBetweenBlockAndEnemies(Vector2 fingerPosition)
        {
            if (_playerController.CurrentItem == null || _playerController.CurrentItem.Item == null)
            {
                return false;
            }

            Ray fingerRay = _playerController.ScreenPointToRay(fingerPosition);
            float playerMaxBlockReach = _playerController.InteractionLength;

            Vector3i realBlockCoords;
            Vector3i blockCoords;

            // The two raycasts differ only in their first argument; if either misses within
            // InteractionLength the method returns false.
            Vector3i? solidBlockPosition = _rayBoxCollisionService.Raycast(false, fingerRay, playerMaxBlockReach, false);
            Vector3i? air = _rayBoxCollisionService.Raycast(true, fingerRay, playerMaxBlockReach, false);

            if (!solidBlockPosition.HasValue || !air.HasValue)
            {
                return false;
            }

            realBlockCoords = solidBlockPosition.Value;
            blockCoords = air.Value;

            Block airBlock = _map.GetBlock(blockCoords.X, blockCoords.Y, blockCoords.Z);
            // When the cell from the second raycast holds replaceable material, that cell is
            // tested instead of the solid block.
            if (airBlock.Material.Replaceable)
            {
                realBlockCoords = blockCoords;
            }

            // A unit box covering exactly one block cell, from its corner to corner + 1 on each
            // axis.
            AABB blockBox = AABB.AABBPool.GetAABB(realBlockCoords.X, realBlockCoords.Y, realBlockCoords.Z,
                realBlockCoords.X + 1, realBlockCoords.Y + 1, realBlockCoords.Z + 1);

            // Candidates come from the cell padded by MaxEntityRadius, but only boxes that
            // intersect the unpadded cell make the method return true.
            List<IEntity> entitiesNearRightHand = GetEntitiesWithinAABB(
                blockBox.Expand(MaxEntityRadius, MaxEntityRadius, MaxEntityRadius), GetEnemiesInBoundingBox);

            for (int index = 0; index < entitiesNearRightHand.Count; index++)
            {
                if(blockBox.IntersectWith(entitiesNearRightHand[index].BoundingBox))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Picks the living entity under a finger that is within the maximum hit distance and
        /// closer than the first block the ray hits, or returns null.
        /// </summary>
        public ILivingMapEntity FindEntityInteraction(Vector2 fingerPosition)
        {
            Ray fingerRay = _playerController.ScreenPointToRay(fingerPosition);
            ILivingMapEntity livingMapEntityToInteract = null;
            Vector3 rayPosition = fingerRay.origin;
            Vector3 rayDirection = fingerRay.direction;
            float interactionLength = _playerController.InteractionLength;
            // Best entity squared distance so far; starting at the squared hit distance bounds
            // which entities can be chosen.
            float blockSquareDistance = _squareMaxHitDistance;

            // Squared distance from the player's server position to the first block hit. It stays
            // float.MaxValue when the ray reaches no block, so any chosen entity wins.
            float entitySquareDistance = float.MaxValue;
            Vector3? worldBlockCrosshairIntersection =
                _rayBoxCollisionService.Intersection(fingerRay,
                    interactionLength, false, false, BlockSet.RayMissBlocks).Second;
            if (worldBlockCrosshairIntersection != null)
            {
                entitySquareDistance = _playerController.ServerPosition.SquareDistanceTo(worldBlockCrosshairIntersection.Value);
            }
            // The player box is swept along the ray by the interaction length and padded 2, 1, 2
            // to cover entities near the ray path.
            AABB entityAABB = _playerController.BoundingBox.AddCoord(rayDirection.x*interactionLength, rayDirection.y*interactionLength, rayDirection.z*interactionLength).Expand(MaxEntityRadius, 1.0f, MaxEntityRadius);
            List<IEntity> entities = GetEntitiesWithinAABB(
                entityAABB, GetEnemiesInBoundingBox);

            for (int index = 0; index < entities.Count; index++)
            {
                IEntity targetEntity = entities[index];
                // An entity enclosing the ray origin is taken at distance 0, which no later ray
                // hit can beat because the comparison below is strict.
                if (targetEntity.BoundingBox.IsVec3Inside(rayPosition))
                {
                    livingMapEntityToInteract = targetEntity as ILivingMapEntity;
                    blockSquareDistance = 0.0f;
                    continue;
                }
                float entityCrosshairIntersection = _rayBoxCollisionService.RayBoxIntersection(fingerRay, targetEntity.BoundingBox.Center, targetEntity.BoundingBox.Size);
                // Does the ray intersects the enemy collider box?
                if (entityCrosshairIntersection < Single.MaxValue)
                {
                    float targetEntitySquareDistance = _playerController.ServerPosition.SquareDistanceTo(targetEntity.BoundingBox.Center);
                    // Distance is measured to the box center, not to the hit point. Example: a hit
                    // distance of 3 gives 9, so an entity at squared 4 replaces one at 6.25, but
                    // one at 9.5 is ignored. The bound drops even when the cast to
                    // ILivingMapEntity gives null.
                    if (targetEntitySquareDistance <= _squareMaxHitDistance && targetEntitySquareDistance < blockSquareDistance)
                    {
                        livingMapEntityToInteract = targetEntity as ILivingMapEntity;
                        blockSquareDistance = targetEntitySquareDistance;
                    }
                }
            }

            // A chosen entity is discarded if the player controller rejects interaction with its
            // box.
            if (livingMapEntityToInteract != null && !_playerController.CanInteractWithEntity(
                    livingMapEntityToInteract.BoundingBox, true))
            {
                livingMapEntityToInteract = null;
            }

            // The entity is returned only when the block lies farther away: with the block at 16
            // and the entity at 4 the entity is returned, and with the block at 2.25 the result is
            // null.
            return entitySquareDistance > blockSquareDistance ? livingMapEntityToInteract : null;
        }

        public List<ILivingMapEntity> GetEnemiesWithinAttackingZone()
        {
            var enemiesList = new List<ILivingMapEntity>();
            // The box grows by the hit distance itself, and candidates are then cut down to a
            // sphere of that radius around ServerPosition.
            AABB localPlayerEntityAABB = _playerController.BoundingBox.Expand(_maxHitDistance, _maxHitDistance,
                _maxHitDistance);
            List<IEntity> mobEntityAABBs = GetEntitiesWithinAABB(
                localPlayerEntityAABB, GetEnemiesInBoundingBox);

            for (int index = 0; index < mobEntityAABBs.Count; index++)
            {
                var mobEntity = mobEntityAABBs[index] as ILivingMapEntity;
                if (mobEntity != null && !mobEntity.Dead && _playerController.ServerPosition.SquareDistanceTo(mobEntity.BoundingBox.Center) <= _squareMaxHitDistance
                    && _playerController.CanInteractWithEntity(mobEntity.BoundingBox, true))
                {
                    enemiesList.Add(mobEntity);
                }
            }
            return enemiesList;
        }

        public List<IArrowEntity> GetArrowEntities()
        {
            var arrowList = new List<IArrowEntity>();
            // A small fixed box, 1 horizontally and 0.5 vertically around the player; the hit
            // distance and interaction checks below still apply.
            AABB localPlayerEntityAABB = _playerController.BoundingBox.Expand(1.0f, 0.5f, 1.0f);
            List<IEntity> mobEntityAABBs = GetEntitiesWithinAABB(
                localPlayerEntityAABB, GetArrowsInBoundingBox);

            for (int index = 0; index < mobEntityAABBs.Count; index++)
            {
                var mobEntity = mobEntityAABBs[index] as IArrowEntity;
                if (mobEntity != null && _playerController.ServerPosition.SquareDistanceTo(mobEntity.BoundingBox.Center) <= _squareMaxHitDistance
                    && _playerController.CanInteractWithEntity(mobEntity.BoundingBox, true))
                {
                    arrowList.Add(mobEntity);
                }
            }
            return arrowList;
        }

        private void GetArrowsInBoundingBox(AABB entityAABB, Vector3i chunkletPosition, List<IEntity> boundingBoxesList)
        {
            if (_survivalEntityPoolService.MapEntities.ContainsKey(chunkletPosition))
            {
                List<IMapEntityView> mapMobs = _survivalEntityPoolService.MapEntities[chunkletPosition];
                for (int index = 0; index < mapMobs.Count; index++)
                {
                    var entityView = mapMobs[index] as IArrowEntityView;
                    // Only arrows that are stuck and enabled are collected.
                    if (entityView != null && entityView.IsStuck && entityView.Enabled)
                    {
                        if(entityAABB.IsVec3Inside(entityView.MapEntity.BoundingBox.Center))
                            boundingBoxesList.Add(entityView.MapEntity);
                    }
                }
            }
        }

        /// <summary>
        /// Hands the entity pool to the caller for release and drops this reference. The query
        /// methods read this field, so Release belongs after the last query.
        /// </summary>
        public IList<IReleasable> Release()
        {
            var childReleasables = new List<IReleasable>();
            childReleasables.Add(_survivalEntityPoolService);
            _survivalEntityPoolService = null;
            return childReleasables;
        }
    }
}
