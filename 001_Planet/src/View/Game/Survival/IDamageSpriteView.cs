/*
 * Declares a releasable damage sprite view shown from a player position, a player direction and an
 * enemy position.
 */
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.Game.Survival
{
    public interface IDamageSpriteView : IReleasable
    {
        void Show(Vector3 playerPos, float playerDir, Vector3 enemyPos);
    }
}
