/*
 * Declares a view that takes a rotation vector and a head transform, plus a parameterless
 * UpdateTarget call.
 */
using Uniject;
using UnityEngine;

namespace Planet.View.Game.Survival
{
    public interface IDirectionArrowView : IView
    {
        void SetRotation(Vector3 initialRotate);
        void SetPlayerTransform(ITransform head);
        void UpdateTarget();
    }
}
