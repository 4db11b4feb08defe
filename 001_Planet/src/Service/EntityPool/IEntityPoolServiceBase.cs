using System.Collections.Generic;
using Planet.Tools.Map;
using Planet.View.Entity;
using Uniject.Interface;

namespace Planet.Service.EntityPool
{
    /// <summary>
    /// Pool of entity views of one kind, indexed by entity id and by chunklet, with the light and
    /// visibility refreshes the game process asks for.
    /// </summary>
    public interface IEntityPoolServiceBase<T> : IReleasable
        where T : class, IMapEntityView
    {
        Dictionary<long, T> EntitiesPool { get; }

        bool EntityRenderersEnabled { get; }

        /// <summary>
        /// Subscribes the pool to the server events; renderers start disabled.
        /// </summary>
        void Initialize();

        void ClearChunkEntities(Vector2i chunkPosition);
        void ClearEntityPools();
        void EnableEntityRenderers(bool enable);
        void UpdateEntityLight(Vector3i chunkletPosition);
        void UpdateEntityLight();
        void CheckVisibilityEntity(Vector3i position, bool nearPlayer);
    }
}
