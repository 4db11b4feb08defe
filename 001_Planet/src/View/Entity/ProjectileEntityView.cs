/*
 * Renders a projectile in flight by replaying its trajectory on the client from the start state
 * the server sent. Initialize records the start position, start velocity, gravity and tick count.
 * After that, UnityEventServiceOnUpdate moves the model each frame and raises CheckIntersection
 * for the stretch it is about to cover. Once the server reports the projectile stuck, or
 * SetStuckPosition marks it stuck locally, intersection checks stop. The server's final position
 * and rotation are applied, and the per-frame handler unsubscribes itself.
 */
using Planet.Model.Entity;
using Planet.Model.Options;
using System;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Entity
{
    public abstract class ProjectileEntityView : MapEntityView, IProjectileEntityView
    {
        /// <summary>
        /// Degrees per unit of a network-packed angle.
        /// </summary>
        private const float PackedAngleToDegrees = 1.4055399f;

        /// <summary>
        /// Raised once per flying frame with the entity id, the shooter id, a ray from the current
        /// position along the direction of motion, and the length of this frame's step.
        /// </summary>
        public event Action<long, long, Ray, float> CheckIntersection;

        /// <summary>
        /// Set only by SetStuckPosition. It halts intersection checks and, until the server also
        /// reports the projectile stuck, all per-frame movement.
        /// </summary>
        protected bool IsStuckOnClient;
        protected float TicksSinceShot;
        /// <summary>
        /// Client-side flight time, in the same units as TicksSinceShot. It drives the trajectory
        /// formula.
        /// </summary>
        protected float ElapseTime;

        protected ProjectileEntityView(TestableGameObject obj, IMapEntity mapEntity, 
            ISetupProtocolSettings protocolSettings, IUnityEventService eventService)
            : base(obj, mapEntity, protocolSettings, eventService)
        {
            // Kept so that Initialize can read the gravity setting.
            _protocolSettings = protocolSettings;
        }

        public bool IsStuck { get; private set; }

        public override void Initialize(long id, protocol.pMapPosition mapPosition, protocol.pMapEntity mapEntity)
        {
            base.Initialize(id, mapPosition, mapEntity);

            var info = mapEntity.projectile_entity;
            _initWorldPosition = Model.Map.Chunk.ToWorldPosition(info.initial_position);
            _initVelocity = new Vector3(info.initial_velocity.x, info.initial_velocity.y, info.initial_velocity.z);
            _gravityAcceleration = new Vector3(0, _protocolSettings.GravityAcceleration, 0);
            _shooterId = info.shooter_id;
            IsStuck = info.is_stuck;
            TicksSinceShot = (float)info.ticks_since_shot;
            // Starting the clock at the server's tick count lets a projectile that appears
            // mid-flight resume at the right point instead of replaying from launch.
            ElapseTime = TicksSinceShot;
        }

        public override void UpdateEntityInfo(long id, protocol.pMapEntity mapEntity)
        {
            IsStuck = mapEntity.projectile_entity.is_stuck;
            TicksSinceShot = (float)mapEntity.projectile_entity.ticks_since_shot;

            // Returns when the server says the projectile is still flying, or when local time has
            // not yet reached the server's tick count and the client has not stuck it. In those
            // cases the frame update finishes the flight.
            if(!IsStuck || ElapseTime < TicksSinceShot && !IsStuckOnClient)
                return;

            // Snaps to the server's resting position and packed pitch/yaw, then stops the
            // per-frame updates.
            MapEntity.SetPositionAndBounds(Model.Map.Chunk.ToWorldPosition(mapEntity.position));
            ((IEntity)MapEntity).SetServerPosition(mapEntity.position);
            Obj.Transform.Position = MapEntity.Position;

            var rotation = new Vector3(mapEntity.position.pitch*PackedAngleToDegrees,
                mapEntity.position.yaw*PackedAngleToDegrees, 0);
            Obj.Transform.Rotation = Quaternion.Euler(rotation);
            MapEntity.Rotation = rotation;

            UnityEventService.Update -= UnityEventServiceOnUpdate;
        }

        public virtual void SetStuckPosition(Vector3 position, bool shouldBeHidden = false)
        {
            // Updates the model, server position and transform together so they stay in agreement.
            NextPosition = position;

            MapEntity.SetPositionAndBounds(NextPosition);
            MapEntity.SetServerPosition(MapEntity.Position);
            Obj.Transform.Position = MapEntity.Position;
            CheckPositionChange();

            IsStuckOnClient = true;
        }

        public override void UnityEventServiceOnUpdate()
        {
            if(!IsStuck && IsStuckOnClient)
                return;

            // Advances 20 units per second of frame time.
            ElapseTime += Time.deltaTime*20;

            if(IsStuck && ElapseTime > TicksSinceShot)
                ElapseTime = TicksSinceShot;

            // Ballistic position p0 + v·t + g·t²/2. For example, with p0 = (0,10,0), v =
            // (0.5,0,0), g = (0,-0.1,0) and t = 10, the result is (5,5,0).
            NextPosition = _initWorldPosition + _initVelocity*ElapseTime +
                           _gravityAcceleration*ElapseTime*ElapseTime/2;
            if(IsStuck)
            {
                // Once the stuck projectile rests at its final point with time clamped, the update
                // handler is no longer needed.
                if(NextPosition.Equals(MapEntity.Position) && ElapseTime.Equals(TicksSinceShot))
                {
                    UnityEventService.Update -= UnityEventServiceOnUpdate;
                    return;
                }
            }
                
            var velocity = (NextPosition - MapEntity.Position).normalized;

            if(velocity != Vector3.zero)
            {
                // Rotation follows the motion only while the projectile is flying or still
                // catching up. At the final tick a stuck projectile keeps its last facing.
                if(!IsStuck || !MathU.Approximately(ElapseTime, TicksSinceShot, 1e-6f))
                {
                    Obj.Transform.Rotation = Quaternion.LookRotation(velocity);
                    MapEntity.Rotation = Obj.Transform.Rotation.eulerAngles;
                }
            }

            // Tests only the segment about to be travelled, from the current position to
            // NextPosition, before the move is applied.
            if(!IsStuck && !IsStuckOnClient)
            {
                var ray = new Ray(MapEntity.Position, velocity);

                var distance = Vector3.Distance(NextPosition, MapEntity.Position);

                OnChceckIntersection(_shooterId, ray, distance);
            }

            MapEntity.SetPositionAndBounds(NextPosition);
            MapEntity.SetServerPosition(MapEntity.Position);
            Obj.Transform.Position = MapEntity.Position;
            CheckPositionChange();
        }

        public override void CheckVisibility()
        {
            // Flying projectiles are always shown; stuck ones use the base visibility check.
            if(IsStuck)
                base.CheckVisibility();
            else
                Enabled = true;
        }

        private void OnChceckIntersection(long shooterId, Ray ray, float distance)
        {
            if(CheckIntersection != null)
                CheckIntersection(MapEntity.Id, shooterId, ray, distance);
        }

        private readonly ISetupProtocolSettings _protocolSettings;
        private Vector3 _initWorldPosition;
        private Vector3 _initVelocity;
        private Vector3 _gravityAcceleration;
        private long _shooterId;
    }

}
