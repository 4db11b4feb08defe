/*
 * Movement contract for a player. Initialize takes head, camera and body transforms, and Remove is
 * its counterpart. Results leave through events: jumps, step sounds carrying the stepped
 * BlockData, three-axis entity motion and TransformChanged. LastCenterPosition is readable.
 */
using System;
using Planet.Model.Map.Block;
using protocol;
using UnityEngine;
using Uniject;

namespace Planet.View.Entity
{
    public interface IPlayerMove
    {
        void    Initialize(ITransform head, ITransform camera, ITransform body);
        void    Remove();
        void    PlayerOnEntityDamaged();
        void    CheckPositionChange(bool isChangedBlock = false);

        event Action                                            Jumped;
        event Action<BlockData>                                 PlayStepSound;
        event Action<float, float, float>                       MoveEntity;
        /// <summary>
        /// Seven type arguments, so this binds to the delegate declared in this namespace, not to
        /// System.Action.
        /// </summary>
        event Action<Vector3, float, float, long, bool, bool?, pMovementType?>    TransformChanged;
        Vector3                                                 LastCenterPosition { get; }
    }
}
