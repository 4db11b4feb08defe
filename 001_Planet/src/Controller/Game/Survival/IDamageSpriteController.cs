/*
 * Releasable contract shown with the player's position and facing plus an enemy position.
 */
namespace Planet.Controller.Game.Survival
{
    using Uniject.Interface;
    using UnityEngine;

    public interface IDamageSpriteController : IReleasable
    {
        void Show(Vector3 playerPos, float playerDir, Vector3 enemyPos);
    }
}
