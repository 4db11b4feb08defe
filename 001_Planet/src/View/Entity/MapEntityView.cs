using System;
using System.Collections.Generic;
using Planet.Model.Entity;
using Planet.Model.Map;
using Planet.Model.Options;
using Planet.Tools.Map;
using protocol;
using UnityEngine;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;

namespace Planet.View.Entity
{
    /// <summary>
    /// Base of the views of entities the server places on the map. A server move is played from the
    /// current position to the reported one over the time between two move actions; each block
    /// crossed raises LocationChanged with the block left, so the pools can re-index the view.
    /// </summary>
    public abstract class MapEntityView : EntityView, IMapEntityView
    {
        /// <summary>
        /// Degrees per unit of a network-packed angle.
        /// </summary>
        private const float PackedAngleToDegrees = 1.4055399f;

        protected readonly ISetupProtocolSettings ProtocolSettings;
        private readonly IMapEntity _mapEntity;

        /// <summary>
        /// 1 / the time between two move actions, so a move lasts exactly that long.
        /// </summary>
        protected float MinTimeBetweenMoveActionInverted;
        protected Vector3i LastBlockPosition;
        protected Vector3 LastReceivedPosition;

        private Vector3 _moveStartPosition;
        private Quaternion _moveStartRotation;
        private Quaternion _moveTargetRotation;
        private float _moveProgress;
        private bool _released;

        public event Action<IMapEntityView, Vector3i> LocationChanged;
        public event Action<IEntityView> MovementCompleted;

        protected MapEntityView(TestableGameObject obj, IMapEntity mapEntity, ISetupProtocolSettings protocolSettings,
            IUnityEventService eventService)
            : base(obj, mapEntity, eventService)
        {
            _mapEntity = mapEntity;
            ProtocolSettings = protocolSettings;
            float moveTime = protocolSettings.MinTimeBetweenMoveActionInSeconds;
            MinTimeBetweenMoveActionInverted = moveTime > 0f ? 1f / moveTime : 20f;
            UnityEventService.Update += UnityEventServiceOnUpdate;
        }

        public bool IsInitialized { get; protected set; }

        public bool IsMoving { get; private set; }

        public byte LastLightLevel { get; protected set; }

        public IMapEntity MapEntity
        {
            get { return _mapEntity; }
        }

        public bool IsDestroyed
        {
            get { return _released || Obj.destroyed; }
        }

        /// <summary>
        /// A shown entity counts as visible until the engine says it went out of view.
        /// </summary>
        public override bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                if (IsDestroyed)
                    return;
                base.Enabled = value;
                _mapEntity.IsVisible = value;
            }
        }

        /// <summary>
        /// Places the view where the server says the entity is; the entity keeps the id.
        /// </summary>
        public virtual void Initialize(long id, pMapPosition mapPosition, pMapEntity mapEntity)
        {
            Vector3 position = Chunk.ToWorldPosition(mapPosition);
            Vector3 rotation = new Vector3(mapPosition.pitch * PackedAngleToDegrees, mapPosition.yaw * PackedAngleToDegrees, 0f);

            _mapEntity.Id = id;
            _mapEntity.SetPositionAndBounds(position);
            _mapEntity.SetServerPosition(mapPosition);
            _mapEntity.Rotation = rotation;

            NextPosition = position;
            NextRotation = rotation;
            Obj.Transform.Position = position;
            Obj.Transform.Rotation = Quaternion.Euler(rotation);
            Obj.name = GetType().Name + ":" + id;

            LastBlockPosition = _mapEntity.Position3I;
            LastReceivedPosition = position;
            IsMoving = false;
            IsInitialized = true;
        }

        /// <summary>
        /// State changes of the entity other than its position; the base view has none to show.
        /// </summary>
        public virtual void UpdateEntityInfo(long id, pMapEntity mapEntity)
        {
        }

        public virtual void MoveTo(Vector3 mpPosition, Vector3 mpRotation, bool isInstant)
        {
            LastReceivedPosition = mpPosition;
            NextPosition = mpPosition;
            NextRotation = mpRotation;
            _mapEntity.Rotation = mpRotation;

            if (isInstant || !Enabled)
            {
                // A hidden view has nothing to animate: it is placed at once.
                _mapEntity.SetPositionAndBounds(mpPosition);
                Obj.Transform.Position = mpPosition;
                Obj.Transform.Rotation = Quaternion.Euler(mpRotation);
                CheckPositionChange();
                FinishMovement();
                return;
            }

            _moveStartPosition = _mapEntity.Position;
            _moveStartRotation = Obj.Transform.Rotation;
            _moveTargetRotation = Quaternion.Euler(mpRotation);
            _moveProgress = 0f;
            if (!IsMoving)
            {
                IsMoving = true;
                OnMovementStarted();
            }
        }

        public void ResetMovement()
        {
            IsMoving = false;
            _moveProgress = 0f;
            NextPosition = _mapEntity.Position;
        }

        public virtual void SetColor(byte lightLevel, Color color)
        {
            LastLightLevel = lightLevel;
        }

        public virtual void VisualizeDamage(Color color)
        {
        }

        /// <summary>
        /// Shown when the chunk it stands in is on the map.
        /// </summary>
        public virtual void CheckVisibility()
        {
            if (!IsInitialized)
            {
                Enabled = false;
                return;
            }
            IMap map = _mapEntity.Map;
            Enabled = map == null || map.IsChunkPresent(Chunk.ToChunkPosition(_mapEntity.Position3I));
        }

        /// <summary>
        /// Plays the current move, one frame at a time.
        /// </summary>
        public virtual void UnityEventServiceOnUpdate()
        {
            if (!IsMoving || IsDestroyed)
                return;

            _moveProgress = Mathf.Clamp01(_moveProgress + Time.deltaTime * MinTimeBetweenMoveActionInverted);
            Vector3 position = Vector3.Lerp(_moveStartPosition, NextPosition, _moveProgress);
            _mapEntity.SetPositionAndBounds(position);
            Obj.Transform.Position = position;
            Obj.Transform.Rotation = Quaternion.Slerp(_moveStartRotation, _moveTargetRotation, _moveProgress);
            CheckPositionChange();

            if (_moveProgress >= 1f)
                FinishMovement();
        }

        /// <summary>
        /// Stops the frame updates and removes the view's object from the scene.
        /// </summary>
        public virtual IList<IReleasable> Release()
        {
            UnityEventService.Update -= UnityEventServiceOnUpdate;
            IsMoving = false;
            IsInitialized = false;
            if (!Obj.destroyed)
                Obj.Destroy();
            _released = true;
            return new List<IReleasable>();
        }

        /// <summary>
        /// Raises LocationChanged with the block left when the entity entered another block.
        /// </summary>
        protected void CheckPositionChange()
        {
            Vector3i blockPosition = _mapEntity.Position3I;
            if (blockPosition == LastBlockPosition)
                return;
            Vector3i lastPosition = LastBlockPosition;
            LastBlockPosition = blockPosition;
            Action<IMapEntityView, Vector3i> handler = LocationChanged;
            if (handler != null)
                handler(this, lastPosition);
        }

        protected virtual void OnMovementStarted()
        {
        }

        protected virtual void OnMovementCompleted()
        {
        }

        protected virtual void VisibilityCheckerOnVisible()
        {
            _mapEntity.IsVisible = true;
        }

        protected virtual void VisibilityCheckerOnInvisible()
        {
            _mapEntity.IsVisible = false;
        }

        private void FinishMovement()
        {
            IsMoving = false;
            OnMovementCompleted();
            Action<IEntityView> handler = MovementCompleted;
            if (handler != null)
                handler(this);
        }
    }
}
