/*
 * Projectile map entity view. CheckIntersection passes two ids, a Ray and a float to listeners.
 * SetStuckPosition fixes it at a point, optionally hidden, alongside the IsStuck flag.
 */
using System;
using protocol;
using UnityEngine;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Entity
{
    public interface IProjectileEntityView : IMapEntityView, IReleasable, ITestableComponent
    {
        event Action<long, long, Ray, float>        CheckIntersection;

        bool                IsStuck { get; }
        void                SetStuckPosition(Vector3 position, bool shouldBeHidden = false);
    }
}
