using System;
using System.Collections.Generic;
using Planet.Controller.Entity;
using Planet.Controller.Environment;
using Planet.Model.Map;
using Planet.Service.Network;
using Planet.Tools.Map;
using Planet.View.Entity;
using protocol;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.Service.EntityPool
{
    /// <summary>
    /// Pool of the mobs, projectiles and primed TNT the server reports on the map. A reported id
    /// that is new gets a view of its kind from the entity factory; a known one is updated and
    /// moved; a removed one goes back to the factory, after its death pose or its particles when it
    /// has them.
    /// </summary>
    public class MapEntityPoolService : MoveableEntityPoolService<IMapEntityView>
    {
        /// <summary>
        /// Views taken out of the pool that wait, in milliseconds, to be released.
        /// </summary>
        private readonly List<KeyValuePair<IMapEntityView, float>> _delayedReleases = new List<KeyValuePair<IMapEntityView, float>>();

        /// <summary>
        /// Ids of the mobs shown in their young form.
        /// </summary>
        private readonly HashSet<long> _youngMobs = new HashSet<long>();

        public MapEntityPoolService([Specify(Path = "Scripts")] TestableGameObject obj,
                                    IProcessEventService processEventService,
                                    IEnvironmentController environmentController,
                                    IEntityFactory entityFactory)
            : base(obj, processEventService, environmentController, entityFactory)
        {
        }

        /// <summary>
        /// A flying projectile asks for a hit test: its id, the shooter's id, the ray and its length.
        /// </summary>
        public event Action<long, long, Ray, float> CheckIntersection;

        /// <summary>
        /// The views grouped by chunklet.
        /// </summary>
        public Dictionary<Vector3i, List<IMapEntityView>> MapEntities
        {
            get { return EntitiesInChunklets; }
        }

        public override void MapEntityUpdated(pMapEntityUpdatedEvent @event)
        {
            pMapEntity mapEntity = @event.entity;
            long id = mapEntity.entity_id;
            bool isYoung = IsYoung(mapEntity);

            IMapEntityView view;
            if (EntitiesPool.TryGetValue(id, out view))
            {
                // A mob that grew up (or the other way round) gets the view of its new form.
                if (isYoung == _youngMobs.Contains(id))
                {
                    view.UpdateEntityInfo(id, mapEntity);
                    // Projectiles follow their own path from the launch state.
                    if (!(view is IProjectileEntityView))
                        OnMapEntityMoved(id, mapEntity.position, mapEntity.position.pitch, mapEntity.position.yaw);
                    return;
                }
                RemoveEntity(id, false);
            }

            AddEntity(id, mapEntity, isYoung);
        }

        /// <summary>
        /// Releases the view of the id at once, without its death pose or particles.
        /// </summary>
        public void RemoveEntity(long id)
        {
            RemoveEntity(id, false);
        }

        public override void ClearChunkEntities(Vector2i chunkPosition)
        {
            // The same chunklets the base clears: the chunk's whole column.
            foreach (KeyValuePair<Vector3i, List<IMapEntityView>> chunklet in EntitiesInChunklets)
            {
                if (chunklet.Key.X != chunkPosition.X || chunklet.Key.Z != chunkPosition.Z)
                    continue;
                foreach (IMapEntityView view in chunklet.Value)
                {
                    Unhook(view);
                    _youngMobs.Remove(view.MapEntity.Id);
                }
            }
            base.ClearChunkEntities(chunkPosition);
        }

        public override void ClearEntityPools()
        {
            foreach (IMapEntityView view in EntitiesPool.Values)
                Unhook(view);
            base.ClearEntityPools();
            ReleaseDelayed(true);
            _youngMobs.Clear();
        }

        /// <summary>
        /// Counts down the delayed releases.
        /// </summary>
        public override void Update()
        {
            ReleaseDelayed(false);
        }

        protected override void ProcessEventServiceOnMapEntityRemoved(long id)
        {
            RemoveEntity(id, true);
        }

        private void AddEntity(long id, pMapEntity mapEntity, bool isYoung)
        {
            IMapEntityView view = mapEntity.type == pMapEntityType.PRIMED_TNT
                ? EntityFactory.CreateTNTItem()
                : EntityFactory.CreateMapEntity(mapEntity.type, isYoung);
            // Kinds without a view on this client are not shown.
            if (view == null)
                return;

            view.Initialize(id, mapEntity.position, mapEntity);
            EntitiesPool[id] = view;
            if (isYoung)
                _youngMobs.Add(id);

            Vector3i chunkletPosition = Chunklet.ToChunkletPosition(view.MapEntity.Position3I);
            List<IMapEntityView> views;
            if (!EntitiesInChunklets.TryGetValue(chunkletPosition, out views))
            {
                views = new List<IMapEntityView>();
                EntitiesInChunklets.Add(chunkletPosition, views);
            }
            views.Add(view);

            view.LocationChanged += MapEntityOnLocationChanged;
            var projectile = view as IProjectileEntityView;
            if (projectile != null)
                projectile.CheckIntersection += ProjectileOnCheckIntersection;

            ChangeEntityLightLevel(view, view.MapEntity.Position3I, true);
            if (EntityRenderersEnabled)
                view.CheckVisibility();
            else
                view.Enabled = false;
        }

        /// <summary>
        /// Takes the view out of both indexes; a dead mob or a thrown item that lands is released
        /// after its death pose or its particles when playDeath is set.
        /// </summary>
        private void RemoveEntity(long id, bool playDeath)
        {
            IMapEntityView view;
            if (!EntitiesPool.TryGetValue(id, out view))
                return;

            EntitiesPool.Remove(id);
            _youngMobs.Remove(id);
            foreach (KeyValuePair<Vector3i, List<IMapEntityView>> chunklet in EntitiesInChunklets)
            {
                if (chunklet.Value.Remove(view))
                {
                    if (chunklet.Value.Count == 0)
                        EntitiesInChunklets.Remove(chunklet.Key);
                    break;
                }
            }
            Unhook(view);

            int delay = 0;
            if (playDeath && view.Enabled)
            {
                var mobView = view as IMobEntityView;
                var throwableView = view as IThrowableEntityView;
                if (mobView != null && mobView.Mob.Dead)
                {
                    delay = mobView.GetDurationDieAnimation();
                }
                else if (throwableView != null)
                {
                    throwableView.PlayParticle();
                    delay = throwableView.GetDelayTimeToRemove();
                }
            }

            if (delay > 0)
                _delayedReleases.Add(new KeyValuePair<IMapEntityView, float>(view, delay));
            else
                EntityFactory.Release(view);
        }

        private void Unhook(IMapEntityView view)
        {
            view.LocationChanged -= MapEntityOnLocationChanged;
            var projectile = view as IProjectileEntityView;
            if (projectile != null)
                projectile.CheckIntersection -= ProjectileOnCheckIntersection;
        }

        private void ReleaseDelayed(bool all)
        {
            if (_delayedReleases.Count == 0)
                return;
            float elapsed = Time.deltaTime * 1000f;
            for (int i = _delayedReleases.Count - 1; i >= 0; i--)
            {
                float left = _delayedReleases[i].Value - elapsed;
                if (all || left <= 0f)
                {
                    IMapEntityView view = _delayedReleases[i].Key;
                    _delayedReleases.RemoveAt(i);
                    EntityFactory.Release(view);
                }
                else
                {
                    _delayedReleases[i] = new KeyValuePair<IMapEntityView, float>(_delayedReleases[i].Key, left);
                }
            }
        }

        private void ProjectileOnCheckIntersection(long projectileId, long shooterId, Ray ray, float distance)
        {
            Action<long, long, Ray, float> handler = CheckIntersection;
            if (handler != null)
                handler(projectileId, shooterId, ray, distance);
        }

        /// <summary>
        /// A mob is young while the server gives it a time to mature at.
        /// </summary>
        private static bool IsYoung(pMapEntity mapEntity)
        {
            return mapEntity.mature_atSpecified && mapEntity.mature_at > 0;
        }
    }
}
