using System.Collections.Generic;
using Planet.Tools.Map;
using Planet.View.Entity;

namespace Planet.Service.EntityPool
{
    /// <summary>
    /// Pool of the other players' avatars on the map.
    /// </summary>
    public interface IEntityPoolService : IEntityPoolServiceBase<IEnemyView>
    {
        /// <summary>
        /// The avatars grouped by chunklet.
        /// </summary>
        Dictionary<Vector3i, List<IEnemyView>> Enemies { get; }

        void PlayBuildAnimation(long playerId);
    }
}
