/*
 * Releasable view-controller contract for a direction arrow, given an initial rotation and
 * refreshed through UpdateTarget.
 */
namespace Planet.Controller.Game.Survival
{
    using Uniject.Interface;
    using UnityEngine;

    public interface IDirectionArrowController : IViewController, IReleasable
    {
        void SetInitialRotate(Vector3 rotation);

        void UpdateTarget();
    }
}
