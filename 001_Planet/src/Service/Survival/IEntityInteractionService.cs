using System.Collections.Generic;
using Planet.Model.Entity;
using Uniject.Interface;
using UnityEngine;

namespace Planet.Service.Survival
{
    /// <summary>
    /// Finds the entities around the local player and the one a tap or a projectile reaches.
    /// </summary>
    public interface IEntityInteractionService : IReleasable
    {
        List<IEntity> GetDroppableItemEntitiesNearPlayer();
        /// <summary>
        /// The point where the projectile's ray of this frame hits a block or an entity, or null;
        /// shouldBeHidden is set when it hit an entity.
        /// </summary>
        Vector3? ProjectileEntityCheckIntersection(long projectileEntityId, long shooterId, Ray ray, float distance, out bool shouldBeHidden);
        bool CheckIntersectionBetweenBlockAndEnemies(Vector2 fingerPosition);
        ILivingMapEntity FindEntityInteraction(Vector2 fingerPosition);
        List<ILivingMapEntity> GetEnemiesWithinAttackingZone();
        List<IArrowEntity> GetArrowEntities();
    }
}
