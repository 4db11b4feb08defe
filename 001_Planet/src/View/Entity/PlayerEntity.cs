/*
 * Exposes the parts of the player prefab under its Head object (camera, audio listener, camera
 * tweens and screen particles), bound into fields by child path. It also forwards the nausea flag
 * to a separate status effect view. Destroy is raised in OnDestroy before the base class's own
 * OnDestroy runs.
 */
using System;
using Planet.Model.Entity;
using Planet.View.Game.Survival;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity
{
    public class PlayerEntity : EntityView, IPlayerEntity
    {
        [Specify("Head")] private AudioListener _audioListener;
        [Specify("Head/Camera/Main Camera/BubblesParticle")] private ParticleSystem _bubblesParticle;
        [Specify("Head/Camera/Main Camera/BurningParticle")] private ParticleSystem _burningParticle;
        [Specify("Head/Camera/Main Camera")] private Camera _camera;
        [Specify("Head/Camera")] private GameObject _cameraObj;
        [Specify("Head")] private GameObject _head;
        [Specify("Head/Camera/Main Camera/StatusEffect")] private ParticleSystem _statusEffect;
        /// <summary>
        /// The camera and both tweens share the Main Camera path, so all three come from the same
        /// child object.
        /// </summary>
        [Specify("Head/Camera/Main Camera")] private TweenPosition _tweenPositionCamera;
        [Specify("Head/Camera/Main Camera")] private TweenRotation _tweenRotationCamera;
        private readonly INauseaStatusEffectView _nauseaStatusEffectView;

        public PlayerEntity([Resource("Prefabs/Entity/Player", DontCreateDuplicates = true)] TestableGameObject obj,
            IPlayer player, IUnityEventService eventService, INauseaStatusEffectView nauseaStatusEffectView) : base(obj,
            player, eventService)
        {
            _nauseaStatusEffectView = nauseaStatusEffectView;
        }
        
        public override void OnDestroy()
        {
            Destroy?.Invoke();
            base.OnDestroy();
        }

        /// <summary>
        /// Reads and writes go straight to the nausea view's Enable property; no state is kept
        /// here.
        /// </summary>
        public bool NauseaEffect
        {
            get { return _nauseaStatusEffectView.Enable; }
            set { _nauseaStatusEffectView.Enable = value; }
        }

        public TweenPosition TweenPositionCamera => _tweenPositionCamera;

        public TweenRotation TweenRotationCamera => _tweenRotationCamera;

        public AudioListener AudioListener => _audioListener;

        public Camera Camera => _camera;

        public ParticleSystem BurningParticle => _burningParticle;

        public ParticleSystem BubblesParticle => _bubblesParticle;

        public GameObject Head => _head;

        public GameObject CameraObj => _cameraObj;

        public ParticleSystem StatusEffect => _statusEffect;

        /// <summary>
        /// Raised on each OnDestroy call. The null-conditional invoke skips it when there are no
        /// subscribers.
        /// </summary>
        public event Action Destroy;
    }
}
