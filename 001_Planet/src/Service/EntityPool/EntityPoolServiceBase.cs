/*
 * Generic base that keeps entity views in two places: EntitiesPool, keyed by id, and
 * EntitiesInChunklets, which groups the same views by chunklet position. Initialize turns
 * renderers off and calls the subclass Subscribe, while Release unsubscribes and hands every view
 * back to the factory. Lighting, visibility and chunk unloading all work per chunklet through the
 * index.
 */
using System.Collections.Generic;
using System.Linq;

using Planet.Controller.Entity;
using Planet.Controller.Environment;
using Planet.Model.Map;
using Planet.Service.Network;
using Planet.Tools.Map;
using Planet.View.Entity;

using Uniject;
using Uniject.Interface;

namespace Planet.Service.EntityPool
{
    public abstract class EntityPoolServiceBase<T> : TestableComponent, IEntityPoolServiceBase<T>
        where T : class, IMapEntityView
    {

        protected readonly IEntityFactory EntityFactory;
        protected readonly IEnvironmentController EnvironmentController;
        protected readonly IProcessEventService ProcessEventService;

        /// <summary>
        /// Holds one list per occupied chunklet; handlers delete a list as soon as it becomes
        /// empty.
        /// </summary>
        protected Dictionary<Vector3i, List<T>> EntitiesInChunklets { get; set; }

        public Dictionary<long, T> EntitiesPool { get; protected set; }

        /// <summary>
        /// Set to false by Initialize and changed only through EnableEntityRenderers.
        /// </summary>
        public bool EntityRenderersEnabled { get; private set; }

        protected EntityPoolServiceBase(TestableGameObject obj,
                                        IProcessEventService processEventService,
                                        IEnvironmentController environmentController,
                                        IEntityFactory entityFactory) : base(obj)
        {
            ProcessEventService = processEventService;
            EnvironmentController = environmentController;
            EntityFactory = entityFactory;
            EntitiesInChunklets = new Dictionary<Vector3i, List<T>>();
            EntitiesPool = new Dictionary<long, T>();
        }

        /// <summary>
        /// Chunklets are matched on X and Z only, so every chunklet stacked in that column is
        /// cleared. The keys are copied to an array first because entries are removed during the
        /// loop. Each entity is dropped from the pool by its MapEntity id and released to the
        /// factory.
        /// </summary>
        public virtual void ClearChunkEntities(Vector2i chunkPosition)
        {
            Vector3i[] chunkletPos = EntitiesInChunklets.Keys.ToArray();

            for (int i = 0; i < chunkletPos.Length; i++)
            {
                if (chunkletPos[i].X == chunkPosition.X && chunkletPos[i].Z == chunkPosition.Z)
                {
                    foreach (T entity in EntitiesInChunklets[chunkletPos[i]])
                    {
                        EntitiesPool.Remove(entity.MapEntity.Id);
                        EntityFactory.Release(entity);
                    }
                    EntitiesInChunklets.Remove(chunkletPos[i]);
                }
            }
        }

        /// <summary>
        /// Every pooled view is released before both maps are emptied; the index is cleared without
        /// touching its lists one by one.
        /// </summary>
        public virtual void ClearEntityPools()
        {
            foreach (T mapEntityView in EntitiesPool.Values)
                EntityFactory.Release(mapEntityView);

            EntitiesPool.Clear();
            EntitiesInChunklets.Clear();
        }

        /// <summary>
        /// Enabling does not force views on; each view's CheckVisibility decides. Disabling turns
        /// off every pooled view.
        /// </summary>
        public virtual void EnableEntityRenderers(bool enable)
        {
            EntityRenderersEnabled = enable;
            if (enable)
            {
                foreach (var entityKvp in EntitiesPool)
                {
                    entityKvp.Value.CheckVisibility();
                }
            }
            else
            {
                foreach (var entityKvp in EntitiesPool)
                {
                    entityKvp.Value.Enabled = false;
                }
            }
        }

        public virtual void Initialize()
        {
            EntityRenderersEnabled = false;
            Subscribe();
        }

        /// <summary>
        /// Null entries are skipped. Each view's light is refreshed from its own position, and
        /// visibility is rechecked only while renderers are enabled.
        /// </summary>
        public virtual void UpdateEntityLight(Vector3i chunkletPosition)
        {
            if (EntitiesInChunklets.ContainsKey(chunkletPosition))
            {
                List<T> entities = EntitiesInChunklets[chunkletPosition];

                for (int i = 0; i < entities.Count; i++)
                {
                    if (entities[i] != null)
                    {
                        ChangeEntityLightLevel(entities[i], entities[i].MapEntity.Position3I);
                        if (EntityRenderersEnabled)
                            entities[i].CheckVisibility();
                    }
                }
            }
        }

        /// <summary>
        /// Returns an empty list; the subclass Release returns whatever this returns.
        /// </summary>
        public virtual IList<IReleasable> Release()
        {
            Unsubscribe();
            ClearEntityPools();
            return new List<IReleasable>();
        }

        /// <summary>
        /// The light always follows the entity. The index entry moves only when the old chunklet
        /// holds the view and the chunklet actually changed, and an emptied old list is deleted.
        /// </summary>
        protected virtual void MapEntityOnLocationChanged(IMapEntityView entityView, Vector3i lastPosition)
        {
            T mapEntityView = (T)entityView;
            Vector3i lastChunkletPosition = Chunklet.ToChunkletPosition(lastPosition);
            Vector3i chunkletPosition = Chunklet.ToChunkletPosition(entityView.MapEntity.Position3I);
            ChangeEntityLightLevel(entityView, entityView.MapEntity.Position3I);

            if (!EntitiesInChunklets.ContainsKey(lastChunkletPosition))
            {
                    return;
            }

            List<T> entities = EntitiesInChunklets[lastChunkletPosition];

            if (!entities.Contains(mapEntityView) || chunkletPosition == lastChunkletPosition)
            {
                return;
            }

            if (EntityRenderersEnabled)
            {
                entityView.CheckVisibility();
            }
            entities.Remove(mapEntityView);

            if (entities.Count == 0)
            {
                EntitiesInChunklets.Remove(lastChunkletPosition);
            }

            if (EntitiesInChunklets.ContainsKey(chunkletPosition))
            {
                EntitiesInChunklets[chunkletPosition].Add(mapEntityView);
            }
            else
            {
                EntitiesInChunklets.Add(chunkletPosition, new List<T> { mapEntityView });
            }
        }

        public virtual void CheckVisibilityEntity(Vector3i position, bool nearPlayer)
        {
            // While renderers are off, a request to show entities is ignored, but a request to
            // hide them (nearPlayer false) is still applied.
            if (!EntityRenderersEnabled && nearPlayer)
                return;
            if (EntitiesInChunklets.ContainsKey(position))
            {
                List<T> chunkletEntities = EntitiesInChunklets[position];
                for (int i = 0; i < chunkletEntities.Count; i++)
                {
                    T mapEntityView = chunkletEntities[i];
                    mapEntityView.Enabled = nearPlayer;
                }
            }
        }

        public virtual void UpdateEntityLight()
        {
            foreach (KeyValuePair<Vector3i, List<T>> chunkletKvp in EntitiesInChunklets)
                UpdateEntityLight(chunkletKvp.Key);
        }

        /// <summary>
        /// A light level of 255 leaves the colour unchanged. Otherwise the view is recoloured only
        /// when the level differs from LastLightLevel or forceChange is set.
        /// </summary>
        protected virtual void ChangeEntityLightLevel(IMapEntityView mapEntityView, Vector3i position, bool forceChange = false)
        {
            if (!mapEntityView.IsInitialized)
                return;
            
            var lightLevel = EnvironmentController.GetBlockLightLevel(position);

            if (lightLevel != 255)
            {
                if (forceChange || lightLevel != mapEntityView.LastLightLevel)
                {
                    mapEntityView.SetColor(lightLevel, EnvironmentController.LightLevelToColor(lightLevel));
                }
            }
        }

        /// <summary>
        /// Initialize calls Subscribe and Release calls Unsubscribe, so subclasses attach and
        /// detach their handlers here.
        /// </summary>
        protected abstract void Subscribe();
        protected abstract void Unsubscribe();
    }
}
