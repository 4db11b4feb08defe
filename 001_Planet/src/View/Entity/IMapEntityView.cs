/*
 * Extends IEntityView for entities placed on the map. Initialize and UpdateEntityInfo take an id
 * with protocol map data. MoveTo takes a position, a rotation and an isInstant flag.
 * LocationChanged and MovementCompleted notify listeners of moves. Flags report whether the view
 * is initialized, moving or destroyed, along with the last light level applied.
 */
using System;
using Planet.Model.Entity;
using Planet.Tools.Map;
using protocol;
using UnityEngine;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Entity
{
    public interface IMapEntityView : IEntityView, IReleasable, ITestableComponent
    {
        /// <summary>
        /// Passes the view itself together with a Vector3i, so one handler can serve many entities.
        /// </summary>
        event Action<IMapEntityView, Vector3i> LocationChanged;
        
        bool                IsInitialized { get; }
        bool                IsMoving { get; }
        byte                LastLightLevel { get; }
        IMapEntity          MapEntity { get; }                

        void                CheckVisibility();
        void                Initialize(long id, pMapPosition mapPosition, pMapEntity mapEntity);
        void                MoveTo(Vector3 mpPosition, Vector3 mpRotation, bool isInstant);
        void                ResetMovement();
        void                SetColor(byte lightLevel, Color color);
        void                UpdateEntityInfo(long id, pMapEntity mapEntity);
        void                VisualizeDamage(Color color);
        
        bool                IsDestroyed { get; }

        event Action<IEntityView> MovementCompleted;
    }
}
