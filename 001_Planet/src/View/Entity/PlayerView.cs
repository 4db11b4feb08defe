/*
 * Presents one player in the Unity scene by coordinating a player entity, a movement component, a
 * camera view, a renderer/animation view and a lazily created death handler, and it re-raises
 * their events through its own events. Initialize subscribes once to entity, movement, Unity-loop
 * and renderer events, then sets up the camera view, renderer and movement with the Head, Camera
 * and Body transforms; ResetSubscription, OnDestroy, Reset and Release undo those subscriptions.
 * Movement only marks the camera dirty, and the next LateUpdate copies the camera rotation to the
 * player and refreshes the camera view. Initialize dereferences PlayerCameraView,
 * PlayerRendererView and Body, which the constructor leaves unset, so a subclass must assign them
 * first.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using Planet.Controller.Environment;
using Planet.Enums.View;
using Planet.Model.Entity;
using Planet.Model.Map.Block;
using Planet.Model.Map.Item;
using Planet.Tools.Map;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;
using protocol;

namespace Planet.View.Entity
{
    public abstract class PlayerView : IPlayerView, IReleasable
    {
        public event Action AnimationBlockHit;
        public event Action<Vector3> CameraPositionChange;
        public event Action Jumped;
        public event Action Grounded;
        public event Action<BlockData> PlayStepSound;
        /// <summary>
        /// Arguments pass straight through from the movement component: position, yaw, pitch,
        /// movement time, whether the block changed, optional landing flag and optional movement
        /// type.
        /// </summary>
        public event Action<Vector3, float, float, long, bool, bool?, pMovementType?> TransformChanged;
        public event Action<float> ShootWithBow;
        public event Action<bool> ApplicationFocus;

        #region Readonly Fields

        private readonly IGenericFactory<IPlayerDeath> _playerDeathFactory;
        private readonly IPlayerEntity _playerEntity;
        private readonly IPlayerMove _playerMove;
        private readonly IUnityEventService _unityEventService;
        protected readonly IPlayer Player;

        #endregion Readonly Fields

        #region Fields

        /// <summary>
        /// Kept here so that a PlayerDeath created later in StartDieAnimation still receives the
        /// killer position set before it existed.
        /// </summary>
        private Vector3i _killerPosition;
        /// <summary>
        /// Set by StartDieAnimation and cleared only by RestoreCameraPosition; while true, the
        /// Enabled setter, UpdateSkin, SetHandItemVisible and the build, dig, eat and twitch calls
        /// do nothing.
        /// </summary>
        private bool _dieAnimationStarted;
        /// <summary>
        /// Dirty flag set by UpdateCamera and consumed in LateUpdate, so several movement events in
        /// one frame lead to a single camera refresh.
        /// </summary>
        private bool _isNeedUpdateCamera;
        /// <summary>
        /// True while a non-immediate field-of-view tween runs; ZoomCamera skips those frames so it
        /// does not overwrite the tween.
        /// </summary>
        private bool _isTweeningFieldOfView;
        private bool _isRespawning;
        /// <summary>
        /// Base field of view for bow zoom; ZoomCamera interpolates from this value down to this
        /// value minus 10.
        /// </summary>
        private float _lastFieldOfView;
        /// <summary>
        /// Zoom direction: true while drawing the bow, false after Initialize or CancelShooting.
        /// </summary>
        private bool _cameraZoomIn;
        /// <summary>
        /// Zoom progress, kept between 0 and 1 by ZoomCamera.
        /// </summary>
        private float _zoomRatio;
        /// <summary>
        /// Guards Initialize and ResetSubscription so handlers are added and removed at most once
        /// each.
        /// </summary>
        protected bool IsSubscribe;
        protected IPlayerCameraView PlayerCameraView;
        protected IPlayerDeath PlayerDeath;
        protected IAnimationView PlayerRendererView;

        #endregion Fields

        #region Properties

        public ItemStack ItemStack
        {
            get { return PlayerRendererView.ItemStack; }
        }

        public PlayerViewMode PlayerCameraMode
        {
            get { return PlayerCameraView.ViewMode; }
        }

        public AudioListener AudioListener
        {
            get { return _playerEntity.AudioListener; }
        }

        public Vector3i KillerPosition
        {
            get { return _killerPosition; }
            // The setter also forwards the value to an existing death handler so a running setup
            // sees the new position.
            set
            {
                _killerPosition = value;
                if (PlayerDeath != null)
                    PlayerDeath.KillerPosition = value;
            }
        }

        public bool IsEating
        {
            get { return PlayerRendererView.IsEating; }
        }

        public Vector3 ServerPosition
        {
            get { return _playerMove.LastCenterPosition; }
        }

        public bool Invisibility
        {
            get { return PlayerRendererView.Invisibility; }
            // Changing visibility refreshes the skin, but that refresh is skipped while the die
            // animation runs.
            set
            {
                PlayerRendererView.Invisibility = value;
                UpdateSkin();
            }
        }

        public ITransform Camera
        { get; private set; }

        public bool Enabled
        {
            get { return Player.Enabled; }
            // Ignored entirely during the die animation; while respawning, only the player is
            // switched and the renderer keeps its state.
            set
            {
                if (!_dieAnimationStarted)
                {
                    Player.Enabled = value;
                    if (!_isRespawning)
                        PlayerRendererView.Enabled = value;
                }
            }
        }

        public ITransform Head
        { get; protected set; }

        public ITransform Body
        { get; protected set; }

        public bool IsWalk
        {
            get { return Player.IsAlive && PlayerRendererView.IsWalk; }
        }

        public bool Respawning
        {
            get { return _isRespawning; }
            // Turning respawning on disables the player; turning it off re-enables it and forces a
            // position check, unless the die animation is still active.
            set
            {
                _isRespawning = value;
                Enabled = !value;
                if (!_isRespawning)
                    _playerMove.CheckPositionChange(true);
            }
        }

        public bool IsFreeHand
        {
            get { return PlayerRendererView.ItemStack == null; }
        }

        public bool IsCameraAnimated
        {
            get { return Player.IsAlive && PlayerCameraView.IsCameraAnimated; }
            set { PlayerCameraView.IsCameraAnimated = value; }
        }

        public bool NauseaEffect
        {
            get { return _playerEntity.NauseaEffect; }
            set { _playerEntity.NauseaEffect = value; }
        }

        public bool IsPlayingBowAnimation
        {
            get { return PlayerRendererView.IsPlayingBowAnimation; }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Only Head and Camera are built here, wrapping the entity's head object and camera
        /// object.
        /// </summary>
        protected PlayerView(IPlayer player, IPlayerEntity playerEntity, IPlayerMove playerMove, IUnityEventService unityEventService, IGenericFactory<IPlayerDeath> playerDeathFactory)
        {
            _playerDeathFactory = playerDeathFactory;
            _playerEntity = playerEntity;
            Head = new UnityTransform(_playerEntity.Head.gameObject);
            Camera = new UnityTransform(_playerEntity.CameraObj);
            _playerMove = playerMove;
            _unityEventService = unityEventService;
            Player = player;
        }

        #endregion Constructors

        #region Methods

        public abstract void SetPlayerModelSkin(Texture2D texture, Vector2 textureOffset);

        /// <summary>
        /// Writes both the transform position and NextPosition so the entity's current and next
        /// positions agree after the jump.
        /// </summary>
        public void SetPosition(Vector3 value)
        {
            _playerEntity.Obj.Transform.Position = value;
            _playerEntity.NextPosition = value;
        }

        public void Look(Quaternion rotation)
        {
            PlayerCameraView.Look(rotation);
        }

        /// <summary>
        /// Puts Body back to its local origin, resets the death handler if one exists and clears
        /// the die flag; it does not re-enable the player, which still needs Enabled or Respawning
        /// to be set.
        /// </summary>
        public void RestoreCameraPosition(Vector3 eyeOffset)
        {
            Body.LocalRotation = Quaternion.identity;
            Body.LocalPosition = Vector3.zero;
            if (PlayerDeath != null)
                PlayerDeath.Reset();
            _dieAnimationStarted = false;
            ResetCamera();
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return PlayerCameraView.GetRayFromHead(position);
        }

        public float InteractionLength
        {
            get { return PlayerCameraView.InteractionLength; }
        }
        public float HighlightSize
        {
            get { return PlayerCameraView.HighlightSize; }
        }

        public void SetCurrentItem(ItemStack itemStack)
        {
            PlayerRendererView.ItemStack = itemStack;
        }

        public virtual void UpdateArmor(ItemStack[] armors)
        {
            PlayerRendererView.ChangeArmor(armors);
        }

        public void SetFarClip(float fogDistance)
        {
            _playerEntity.Camera.farClipPlane = fogDistance;
        }

        /// <summary>
        /// The immediate path clamps to 30–110. The other path tweens from the current field of
        /// view to the value over 0.1 seconds with an InSine ease, then assigns the value exactly
        /// on completion. Both paths record the value as the zoom base.
        /// </summary>
        public void SetFieldOfView(int value, bool immediate)
        {
            if (immediate)
                _playerEntity.Camera.fieldOfView = MathU.Clamp(value, 30, 110);
            else
            {
                _isTweeningFieldOfView = true;
                DOTween.To(() => _playerEntity.Camera.fieldOfView, x => _playerEntity.Camera.fieldOfView = x, value, 0.1f).SetEase(Ease.InSine).OnComplete(() =>
                {
                    _playerEntity.Camera.fieldOfView = value;
                    _isTweeningFieldOfView = false;
                });
            }
            _lastFieldOfView = value;
        }

		public virtual void SetLight(byte lightLevel)
		{
            PlayerRendererView.ChangeLightLevel(lightLevel);
        }

        /// <summary>
        /// Invisibility and Enabled are changed before the flag is set because both the Enabled
        /// setter and UpdateSkin ignore calls once it is true. The death handler is created and
        /// bound to Camera only on the first death and reused afterwards.
        /// </summary>
        public virtual void StartDieAnimation()
        {
            if (_dieAnimationStarted)
                return;
            Invisibility = false;
            Enabled = false;
            _dieAnimationStarted = true;
            if (PlayerDeath == null)
            {
                PlayerDeath = _playerDeathFactory.Create();
                PlayerDeath.Init(Camera);
            }
            PlayerDeath.StartDieAnimation(KillerPosition);
        }

        public void TwitchCamera()
        {
            if (_dieAnimationStarted)
                return;
            PlayerCameraView.TwitchCamera();
        }

        /// <summary>
        /// Runs every enabled frame from Update. Zooming in adds 0.015 to the ratio per frame
        /// (about 67 frames to reach 1); zooming out subtracts 0.075 (about 14 frames). With a base
        /// of 70 and ratio 0.5 the view is 65. With a base of 35 the target of 25 is raised to the
        /// floor of 30.
        /// </summary>
        public void ZoomCamera()
        {
            if (!Player.IsAlive || _isTweeningFieldOfView)
                return;
            _zoomRatio = MathU.Clamp01(_zoomRatio + 0.015f * (_cameraZoomIn ? 1 : -5));
            _playerEntity.Camera.fieldOfView = MathU.Max(30f, MathU.Lerp(_lastFieldOfView, _lastFieldOfView - 10, _zoomRatio));
        }

        /// <summary>
        /// Starts the zoom-in and turns off walk camera bobbing and the camera position tween
        /// component so they do not move the view while aiming.
        /// </summary>
        public void BowAnimation()
        {
            PlayerCameraView.IsBowShooting = true;
            PlayerRendererView.BowAnimation();
            _cameraZoomIn = true;
            IsCameraAnimated = false;
            _playerEntity.TweenPositionCamera.enabled = false;
        }

        public void TryToLaunchArrow()
        {
            PlayerRendererView.TryToLaunchArrow();
        }

        public void BuildAnimation(bool once)
        {
            if (_dieAnimationStarted)
                return;
            PlayerRendererView.BuildAnimation(once);
        }

        public void DigAnimation(bool once)
        {
            if (_dieAnimationStarted)
                return;
            PlayerRendererView.DigAnimation(once);
        }

        public void EatingStart()
        {
            if (_dieAnimationStarted)
                return;
            PlayerRendererView.EatAnimation();
        }

        public void EatingStop()
        {
            PlayerRendererView.StopEatAnimation();
        }

        public Ray ViewportPointToRay(Vector3 position)
        {
            return _playerEntity.Camera.ViewportPointToRay(position);
        }

        /// <summary>
        /// Stopping the walk animation is still allowed during the die animation, but starting it
        /// is not. Camera bobbing is on only when walking, not sneaking and not drawing the bow. If
        /// walking stops while the player is digging, the continuous dig animation is restarted.
        /// </summary>
        public virtual void WalkAnimation(bool state, bool isSneaking = false)
        {
            if (_dieAnimationStarted && state)
                return;
            PlayerRendererView.WalkAnimation(state, isSneaking);
            if (PlayerCameraView.IsInit)
                PlayerCameraView.IsCameraAnimated = state && !isSneaking && !IsPlayingBowAnimation;
            if (!state && Player.IsDigging)
                DigAnimation(false);
        }

        public void UpdateSkin()
        {
            if (_dieAnimationStarted)
                return;
            PlayerRendererView.UpdateSkin();
        }

        /// <summary>
        /// Only marks the camera dirty; the actual update happens in the next LateUpdate.
        /// </summary>
        public void UpdateCamera()
        {
            _isNeedUpdateCamera = true;
        }

        /// <summary>
        /// Subscriptions are made only on the first call after construction or ResetSubscription,
        /// but the set-up after the block runs on every call. The camera view is initialized before
        /// ResetCamera and Look use it. Enabled = true has no effect if the die animation is still
        /// flagged.
        /// </summary>
        public virtual void Initialize(IEnvironmentController environmentController)
        {
            if (!IsSubscribe)
            {
                IsSubscribe = true;
                _playerEntity.Destroy += OnDestroy;
                _playerEntity.Grounded += OnGrounded;
                _playerMove.Jumped += OnJumped;
                _playerMove.PlayStepSound += OnPlayStepSound;
                // The entity's own MoveEntity handler is attached before this view's handler, so
                // the entity is moved before the camera is marked dirty.
                _playerMove.MoveEntity += _playerEntity.MoveEntity;
                _playerMove.MoveEntity += PlayerMoveOnMoveEntity;
                _playerMove.TransformChanged += OnTransformChanged;

                _unityEventService.LateUpdate += UnityEventServiceOnLateUpdate;
                _unityEventService.Update += UnityEventServiceOnUpdate;
                _unityEventService.ApplicationFocus += UnityEventServiceOnApplicationFocus;

                Player.EntityDamaged += _playerMove.PlayerOnEntityDamaged;
                PlayerRendererView.AnimationHitTargetBlock += PlayerHandViewOnAnimationHitTargetBlock;
                PlayerRendererView.ShootWithBow += PlayerHandViewOnShootWithBow;
            }
            PlayerCameraView.Init(_playerEntity.Camera, Camera, Body, _playerEntity.TweenPositionCamera, _playerEntity.TweenRotationCamera);

            PlayerRendererView.Init(environmentController);
            KillerPosition = Vector3i.Zero;
            _playerMove.Initialize(Head, Camera, Body);
            Enabled = true;
            _cameraZoomIn = false;
            ResetCamera();
            Look(Player.Rotation);
        }

        public void PlayBubblesParticle()
        {
            PlayerRendererView.PlayBubblesParticle();
        }

        /// <summary>
        /// Mirrors every subscription in Initialize; keep the two lists in step when adding events.
        /// </summary>
        public virtual void ResetSubscription()
        {
            if (IsSubscribe)
            {
                IsSubscribe = false;
                _playerEntity.Destroy -= OnDestroy;
                _playerEntity.Grounded -= OnGrounded;
                _playerMove.Jumped -= OnJumped;
                _playerMove.PlayStepSound -= OnPlayStepSound;
                _playerMove.MoveEntity -= _playerEntity.MoveEntity;
                _playerMove.MoveEntity -= PlayerMoveOnMoveEntity;
                _playerMove.TransformChanged -= OnTransformChanged;

                _unityEventService.LateUpdate -= UnityEventServiceOnLateUpdate;
                _unityEventService.Update -= UnityEventServiceOnUpdate;
                _unityEventService.ApplicationFocus -= UnityEventServiceOnApplicationFocus;

                Player.EntityDamaged -= _playerMove.PlayerOnEntityDamaged;
                PlayerRendererView.AnimationHitTargetBlock -= PlayerHandViewOnAnimationHitTargetBlock;
                PlayerRendererView.ShootWithBow -= PlayerHandViewOnShootWithBow;
            }
        }

        public void ResetEffects()
        {
            SetBurningParticle(false);
            StopStatusEffect();
            StopBubblesParticle();
        }

        public void SetBurningParticle(bool isburning)
        {
            PlayerRendererView.SetBurningParticle(isburning);
        }

        public void SetThirdCameraDistance(int value)
        {
            PlayerCameraView.SetThirdCameraDistance(value);
            UpdateCamera();
        }

        public void CancelShooting()
        {
            PlayerCameraView.IsBowShooting = false;
            PlayerRendererView.StopBowAnimation();
            _cameraZoomIn = false;
        }

        public void StopBubblesParticle()
        {
            PlayerRendererView.StopBubblesParticle();
        }

        public void StopDigAnimation()
        {
            if (_dieAnimationStarted)
                return;
            PlayerRendererView.StopDigAnimation();
        }

        protected void OnCameraPositionChanged()
        {
            if (CameraPositionChange != null)
                CameraPositionChange(Camera.Position);
        }

        /// <summary>
        /// Raised by the entity on destruction: drops all subscriptions, then removes the movement
        /// component.
        /// </summary>
        protected void OnDestroy()
        {
            ResetSubscription();
            _playerMove.Remove();
        }

        private void OnGrounded()
        {
            if (Grounded != null)
                Grounded();
        }

        private void OnJumped()
        {
            if (Jumped != null)
                Jumped();
        }

		private void OnPlayStepSound(BlockData blockData)
        {
            if (PlayStepSound != null)
                PlayStepSound(blockData);
        }

        private void OnTransformChanged(Vector3 at, float yaw, float pitch, long movedAtTime, bool changedBlock, bool? isLanding, pMovementType? movementType)
        {
            // The delegate is copied to a local so an unsubscribe between the null check and the
            // call cannot leave a null invoke.
            Action<Vector3, float, float, long, bool, bool?, pMovementType?> a = TransformChanged;
            if (a != null)
                a(at, yaw, pitch, movedAtTime, changedBlock, isLanding, movementType);
        }

        private void PlayerMoveOnMoveEntity(float f, float f1, float arg3)
        {
            UpdateCamera();
        }

        /// <summary>
        /// Skips frames where the player is disabled, the camera is missing or nothing has moved.
        /// Otherwise it clears the flag, makes the player's rotation follow the camera, updates the
        /// camera view and announces the new camera position.
        /// </summary>
        private void UnityEventServiceOnLateUpdate()
        {
            if (!Player.Enabled || Camera == null || !_isNeedUpdateCamera)
                return;
            _isNeedUpdateCamera = false;
            Player.Rotation = Camera.Rotation;
            PlayerCameraView.Update();
            OnCameraPositionChanged();
        }

        /// <summary>
        /// Disabled players do not run the bow zoom.
        /// </summary>
        public void UnityEventServiceOnUpdate()
        {
            if (!Player.Enabled)
                return;
            ZoomCamera();
        }

        private void UnityEventServiceOnApplicationFocus(bool state)
        {
            if (ApplicationFocus != null)
                ApplicationFocus(state);
        }

        private void PlayerHandViewOnAnimationHitTargetBlock()
        {
            if (AnimationBlockHit != null)
                AnimationBlockHit();
        }

        /// <summary>
        /// Strength is floored at 0.1, so 0.03 is reported as 0.1 while 0.5 passes unchanged.
        /// </summary>
        private void PlayerHandViewOnShootWithBow(float strength)
        {
            if (ShootWithBow != null)
                ShootWithBow(strength > 0.1f ? strength : 0.1f);
        }

        private void ResetCamera()
        {
            PlayerCameraView.Reset();
        }

        public bool CanInteract(Vector3 position)
        {
            return PlayerCameraView.CanInteract(position);
        }

        public void HideParticles()
        {
            PlayerRendererView.HideParticles();
        }

        public void ShowParticles()
        {
            PlayerRendererView.ShowParticles();
        }

        public void PlayStatusEffectWithColor(Color color)
        {
            PlayerRendererView.PlayStatusEffectWithColor(color);
        }

        public void StopStatusEffect()
        {
            PlayerRendererView.StopStatusEffect();
        }

        public void AttackAnimation()
        {
            PlayerRendererView.AttackAnimation();
        }

        /// <summary>
        /// Forces a position check, as leaving the respawn state does.
        /// </summary>
        public void BlockWithPlayerChanged()
        {
            _playerMove.CheckPositionChange(true);
        }

        /// <summary>
        /// Unlike OnDestroy, this leaves the movement component in place and resets the renderer
        /// instead.
        /// </summary>
        public void Reset()
        {
            ResetSubscription();
            PlayerRendererView.Reset();
        }

        /// <summary>
        /// Shares the renderer's Enabled flag with the Enabled setter, so a later Enabled change
        /// overrides this.
        /// </summary>
        public void SetHandItemVisible(bool state)
        {
            if (_dieAnimationStarted)
                return;
            PlayerRendererView.Enabled = state;
        }

        public Color32 CalcPotionLiquidColor(IList<pStatusEffect> effects)
        {
            return _playerEntity.CalcPotionLiquidColor(effects);
        }

        /// <summary>
        /// Unsubscribes, then hands the renderer to the caller and clears the reference. The cast
        /// throws if the renderer does not implement IReleasable, and any member that uses the
        /// renderer fails after this call.
        /// </summary>
        public IList<IReleasable> Release()
        {
            ResetSubscription();
            List<IReleasable> res = new List<IReleasable>
            {
                (IReleasable)PlayerRendererView
            };
            PlayerRendererView = null;
            return res;
        }

        #endregion Methods
    }
}
