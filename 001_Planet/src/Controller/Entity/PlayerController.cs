/*
 * Controls the local player by joining a movement and physics model, a view object that can be
 * replaced, an inventory controller and the audio and environment services. Most members pass
 * reads and writes straight to the model or the view. Events from the view (transform, camera,
 * animation, sound, focus) are handled here and raised again as this controller's own events. On
 * each transform report, the controller tracks changes between water and lava, flammability, lava
 * overlap and cactus contact, and turns them into a short of bit flags. The constructor creates
 * the first view through SetCameraMode. CreateInventory must run before any member that reads
 * InventoryController, Initialize included.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Controller.Audio;
using Planet.Controller.Environment;
using Planet.Controller.Inventory;
using Planet.Enums;
using Planet.Enums.Environment;
using Planet.Enums.View;
using Planet.Model.Entity;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Model.Map.Item;
using Planet.Model.Map.Item.Data;
using Planet.Model.Options;
using Planet.Model.StatusEffects;
using Planet.Service.Map;
using Planet.Service.Skin;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View.Entity;
using protocol;
using Uniject;
using UnityEngine;
using Action = System.Action;
using Vector3 = UnityEngine.Vector3;

namespace Planet.Controller.Entity
{
    public class PlayerController : IPlayerController
    {
        public event Action<Vector3> CameraPositionChange;
        public event Action<short> BodyContactsChanged;

        /// <summary>
        /// The movement speed that gives a speed multiplier of exactly 1. MovementSpeed divides by
        /// it, and Initialize restores it when defaults are requested.
        /// </summary>
        private const float DeafultPlayerSpeed = 6.28f;
        private const float DefaultJumpVelocity = 0.42f;

        private readonly IAudioController _audioController;
        private readonly IEnvironmentController _environmentController;
        private readonly IGenericFactory<IPlayerInventoryController> _inventoryControllerFactory;
        private readonly IGenericFactory<IPlayerView> _playerViewFactory;
        private readonly IOptions _options;
        private readonly IPlayer _player;
        private IPlayerView _playerView;
        private readonly IRayBoxCollisionService _rayBoxCollisionService;
        private readonly ISkinService _skinService;
        private readonly ISetupProtocolSettings _setupProtocolSettings;

        private readonly ITimeController _timeController;
        /// <summary>
        /// The status effect list last sent to the view for particles. It is kept so that
        /// SetCameraMode can replay it on a new view after a camera switch.
        /// </summary>
        private List<pStatusEffect> _particleStatusEffects;

        private IPlayerInventoryController _inventoryController;
        /// <summary>
        /// Block ids at the player's feet and head, recorded the last time a transform report had
        /// changedBlock set. CheckBlockChangeOnPlayerPosition compares against them.
        /// </summary>
        private int _lastLowerBlockWithPlayer;
        private int _lastUpperBlockWithPlayer;
        /// <summary>
        /// Environment flags as of the last transform report. Sounds and body contact bits are
        /// produced only when the current state differs from these. Initialize resets all of them
        /// to false.
        /// </summary>
        private bool _lastIsInLava;
        private bool _lastIsInWater;
        private bool _lastIsInWaterFlow;
        private bool _lastFlammableState;
        private bool _lastIsBoundingBoxInLava;
        private bool _lastIsCollidedWithCactus;
        /// <summary>
        /// The light level last sent to the view. It is used to skip repeated SetLight calls and to
        /// restore the light on a new view after a camera switch.
        /// </summary>
        private byte _prevLightLevel;
        /// <summary>
        /// The last body contacts value raised through BodyContactsChanged. The event fires only
        /// when a newly computed value differs from this one.
        /// </summary>
        private short _lastBodyContactsData;


        /// <summary>
        /// The ratio of MovementSpeed to the default speed. Bow and sneak modifiers are multiplied
        /// onto it in UpdateSpeed.
        /// </summary>
        private float _movementSpeedMultiplier;
        private float _movementSpeed;
        /// <summary>
        /// Squared reach limits, compared against squared distances in CanInteract so no square
        /// root is needed. For example, an interaction distance of 5 is stored as 25.
        /// </summary>
        private float _interactionDistanceSqr;
        private float _maxHitDistanceSqr;

        /// <summary>
        /// The last burning state passed to SetBurningParticle, kept so a new view can be given the
        /// same particle state.
        /// </summary>
        private bool _isBurning;

        public PlayerController(IPlayer player,
            IGenericFactory<IPlayerInventoryController> inventoryControllerFactory,
            IGenericFactory<IPlayerView> playerViewFactory, IOptions options, IAudioController audioController,
            IEnvironmentController environmentController, ISkinService skinService,
            IRayBoxCollisionService rayBoxCollisionService, ISetupProtocolSettings setupProtocolSettings,
            ITimeController timeController)
        {
            _timeController = timeController;
            _audioController = audioController;
            _environmentController = environmentController;
            _player = player;
            _skinService = skinService;
            _inventoryControllerFactory = inventoryControllerFactory;
            _playerViewFactory = playerViewFactory;
            _options = options;
            _rayBoxCollisionService = rayBoxCollisionService;
            _setupProtocolSettings = setupProtocolSettings;

            // The protocol settings may arrive after construction. This handler recomputes the
            // squared distances when they do, because the values read just below can be out of
            // date.
            _setupProtocolSettings.Initialized += SetupProtocolSettingsOnInitialized;

            _interactionDistanceSqr = _setupProtocolSettings.InteractionDistance *
                                      _setupProtocolSettings.InteractionDistance;

            _maxHitDistanceSqr = _setupProtocolSettings.MaxHitDistance * _setupProtocolSettings.MaxHitDistance;

            _player.EntityFalling += PlayerOnEntityFalling;
            _player.HealthsChanged += PlayerOnHealthsChanged;

            // The model starts disabled. The first view is created inside SetCameraMode, so the
            // calls after this line, which all use _playerView, depend on that call coming first.
            _player.Enabled = false;

            var defaultViewMode = _options.EnableThirdPersonCamera
                ? PlayerViewMode.ThirdPersonMode
                : PlayerViewMode.FirstPersonMode;

            SetCameraMode(defaultViewMode, true);

            if (_options.EnableThirdPersonCamera)
                SetThirdCameraDistance(_options.ThirdPersonCameraDistance);

            FlyModeSet(_options.IsFlying);

            BuildAnimation(true);
        }

        /// <summary>
        /// Recomputes both squared reach limits from the settings once they have been initialized,
        /// in the same way the constructor does.
        /// </summary>
        private void SetupProtocolSettingsOnInitialized()
        {
            _interactionDistanceSqr = _setupProtocolSettings.InteractionDistance *
                                      _setupProtocolSettings.InteractionDistance;

            _maxHitDistanceSqr = _setupProtocolSettings.MaxHitDistance * _setupProtocolSettings.MaxHitDistance;
        }

        #region Front Door

        public int Absorption { get; set; }

        public float HitSpeed { get; set; }

        public long KillerId { get; set; }

        public bool IsBowReadyToFire { get; private set; }

        public pDamageType LethalDamageType { get; set; }
        public Vector3i KillerPosition
        {
            get { return _playerView.KillerPosition; }
            set { _playerView.KillerPosition = value; }
        }

        public bool IsFoodPoisoned { get { return _player.IsFoodPoisoned; } }

        /// <summary>
        /// Builds a new list on every read, sorted by StatusEffect.CompareTo. Sorting therefore
        /// does not touch the model's dictionary, but each call allocates a list.
        /// </summary>
        public List<StatusEffect> StatusEffectsList
        {
            get
            {
                var list = _player.StatusEffects.Values.ToList();

                list.Sort((a, b) => a.CompareTo(b));

                return list;
            }
        }

        public float JumpVelocity
        {
            get { return _player.JumpVelocity; }
            set { _player.JumpVelocity = value; }
        }

        public int MinTicksBetweenHits { get; set; }

        /// <summary>
        /// Setting a speed also stores its ratio to the default speed and writes that ratio to the
        /// model. For example, 3.14 gives a multiplier of 0.5. The write replaces the model value
        /// with the base ratio alone; bow and sneak modifiers come back only when UpdateSpeed runs
        /// next.
        /// </summary>
        public float MovementSpeed
        {
            get { return _movementSpeed; }
            set
            {
                _movementSpeed = value;
                _movementSpeedMultiplier = value / DeafultPlayerSpeed;
                _player.SpeedMultiplier = _movementSpeedMultiplier;
            }
        }

        public bool NauseaEffect
        {
            get { return _playerView.NauseaEffect; }
            set { _playerView.NauseaEffect = value; }
        }

        public bool Invisibility
        {
            get { return _playerView.Invisibility; }
            set { _playerView.Invisibility = value; }
        }

        public bool IsPoisoned { get { return _player.IsPoisoned; } }

        public Vector3 ServerPosition { get { return _playerView.ServerPosition; } }

        /// <summary>
        /// Turns the view's server position into map coordinates and then into the chunk that
        /// contains them.
        /// </summary>
        public Vector2i ServerChunkPosition
        {
            get { return Chunk.ToChunkPosition(Vector3i.Unity2MapPosition(ServerPosition)); }
        }

        public List<pChunkPosition> SubscribeChunks { get; set; }

        public void UpdateArmor()
        {
            _playerView.UpdateArmor(InventoryController.Inventory.ArmorInventory);
        }

        public void UpdateCamera()
        {
            _playerView.UpdateCamera();
        }

        public event Action<Int32[]> HotbarChanged;

        public bool InBattle
        {
            get { return _player.InBattle; }
            set { _player.InBattle = value; }
        }


        public event Action HitTargetBlock;

        public event Action<int> EntityFalling;
        public event Action<int> HealthChanged;
        public event Action<float> ShootWithBow;

        public event Planet.View.Entity.Action<Vector3, float, float, long, bool, bool?, pMovementType?> TransformChanged;

        public AudioListener AudioListener { get { return _playerView.AudioListener; } }

        /// <summary>
        /// Scales the configured field of view halfway toward the speed ratio. For example, a field
        /// of view of 70 and a multiplier of 0.5 give 70 * 1.5 / 2 = 52.5, which the int cast
        /// truncates to 52. A multiplier of 1 leaves the value unchanged.
        /// </summary>
        public void ChangeFieldOfView()
        {
            _playerView.SetFieldOfView((int)(_options.FieldOfView * (_movementSpeedMultiplier + 1f) / 2f), false);
        }

        public AABB BoundingBox { get { return _player.BoundingBox; } }

        public Vector2i ChunkPosition { get { return _player.ChunkPosition; } }

        private bool IsFoodInHand { get { return CurrentItem != null && CurrentItem.Item is ItemFood; } }

        private bool IsDrinkInHand { get { return CurrentItem != null && CurrentItem.Item is ItemDrink; } }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, this means (food in hand and (hungry or item
        /// id 322)) or drink in hand. A drink can always be consumed, food with id 322 can be eaten
        /// even at full food points, and any other food only while FoodPoints is below 20.
        /// </summary>
        public bool ItemCanBeEaten
        {
            get
            {
                return IsFoodInHand && (IsHungry || CurrentItem.Item.Id == 322) || IsDrinkInHand;
            }
        }

        public float BaseDigSpeed { get; set; }

        public int CurrentAttackTicks { get { return _player.CurrentAttackTicks; } }

        public ItemStack CurrentItem { get { return InventoryController.CurrentItem; } }

        public bool IsBowInHand
        {
            get { return CurrentItem != null && CurrentItem.Item != null && CurrentItem.Item.Id == ItemId.Bow; }
        }

        public bool IsThrowableItemInHand
        {
            get
            {
                return CurrentItem != null && CurrentItem.Item != null &&
                       (CurrentItem.Item.Id == 332 || CurrentItem.Item.Id == 344);
            }
        }

        public bool IsPlayingBowAnimation { get { return _playerView.IsPlayingBowAnimation; } }

        /// <summary>
        /// Scans only the main inventory for a stack with item id 262 and stops at the first match.
        /// Empty slots and stacks without an item are skipped.
        /// </summary>
        public bool IsArrowInInventory
        {
            get
            {
                for (int i = 0; i < InventoryController.Inventory.MainInventory.Length; i++)
                {
                    var stack = InventoryController.Inventory.MainInventory[i];

                    if (stack != null && stack.Item != null && (stack.Item.Id == 262))
                        return true;
                }
                return false;
            }
        }

        public bool IsFreeHand { get { return _playerView.IsFreeHand; } }

        public bool CanReceiveFallDamage { get { return _player.CanReceiveFallDamage; } }

        public int CurrentItemSlot { get { return InventoryController.CurrentInventorySlot; } }

        public int CurrentHotbarSlot { get { return InventoryController.CurrentHotBarSlot; } }

        /// <summary>
        /// Reselects only when the slot actually changes. This avoids a repeated view update and a
        /// forced light check when the same slot is chosen again.
        /// </summary>
        public void SetCurrentItemSlot(int value, bool hotbarClicked = false)
        {
            if (InventoryController.CurrentInventorySlot != value)
                InitializeCurrentItem(value, hotbarClicked);
        }

        /// <summary>
        /// Clears the item shown in hand and forces a light recheck, because the held item may have
        /// been adding its own light.
        /// </summary>
        public void DeselectCurrentItem()
        {
            _playerView.SetCurrentItem(null);
            CheckCurrentItemLightLevelChanged(true);
        }

        public void SelectCurrentItem()
        {
            InitializeCurrentItem(CurrentItemSlot, true);
        }

        /// <summary>
        /// Is enabled player controller object, for correct working plugin
        /// </summary>
        public bool Enabled
        {
            get { return _playerView.Enabled; }
            set { _playerView.Enabled = value; }
        }

        public Vector3 EyePosition { get { return _player.Position + _player.EyeOffset; } }

        /// <summary>
        /// Transfom of player head
        /// </summary>
        public ITransform Head { get { return _playerView.Head; } }

        /// <summary>
        /// Transfom of player camera
        /// </summary>
        public ITransform Camera { get { return _playerView.Camera; } }

        /// <summary>
        /// Body transfom of player
        /// </summary>
        public ITransform Body { get { return _playerView.Body; } }

        /// <summary>
        /// Rotation of head. Posional rotation and horizontal rotation only. 
        /// Axis X represents position rotation
        /// Axis Y represents horizontal rotation
        /// </summary>
        public Vector2 HeadRotation
        {
            get
            {
                var euler = _player.Rotation.eulerAngles;

                return new Vector2(euler.x, euler.y);
            }
        }

        public int Health
        {
            get { return _player.Health; }
            set { _player.Health = value; }
        }

        public int OxygenValue { get; set; }

        public int ArmorValue { get; set; }

        public int FoodPoints { get; set; }

        public bool IsHungry { get { return FoodPoints < MaxFoodPoints; } }

        public int MaxFoodPoints { get { return 20; } }

        public long Id { get { return _player.Id; } }

        /// <summary>
        /// Logs an error when the inventory has not been created yet, but still returns null.
        /// Callers that go on to use the result will then fail.
        /// </summary>
        public IPlayerInventoryController InventoryController
        {
            get
            {
                if (_inventoryController == null)
                    SLogger.LogError("PlayerController.InventoryController is initialized in GameProcessController.ProcessEventServiceOnJoinMapSucceeded");

                return _inventoryController;
            }
            private set { _inventoryController = value; }
        }

        public bool IsAlive { get { return _player.Health > 0; } }
        public bool IsInWater { get { return _player.IsInWater; } }

        public bool IsHeadInWater
        {
            get { return _environmentController.CurrentEnvironmentType == EnvironmentType.Water; }
        }

        /// <summary>
        /// Converts the model's yaw from radians to degrees. PlayerDirectionYaw returns the same
        /// model value without that conversion.
        /// </summary>
        public float GetCurrentRotationY()
        {
            return _player.GetCurrentRotationY() * Mathf.Rad2Deg;
        }

        public float InteractionLength { get { return _playerView.InteractionLength; } }
        public float HighlightSize { get { return _playerView.HighlightSize; } }

        public float PlayerDirectionYaw { get { return _player.GetCurrentRotationY(); } }

        public Vector3 Position { get { return _player.Position; } }

        public Vector3i Position3I { get { return _player.Position3I; } }

        public bool IsEating { get { return _playerView.IsEating; } }

        public void AttackAnimation()
        {
            _playerView.AttackAnimation();
        }

        /// <summary>
        /// Starting the draw halves movement through the bow modifier. TryToLaunchArrow and
        /// CancelShooting restore the modifier to 1.
        /// </summary>
        public void BowAnimation()
        {
            _audioController.PlayPullingBow();

            _playerView.BowAnimation();
            _bowModifierForMovementSpeed = 0.5f;
            UpdateSpeed();
        }

        /// <summary>
        /// After a shot the bow is marked not ready. Only CancelShooting or Initialize set
        /// IsBowReadyToFire back to true.
        /// </summary>
        public void TryToLaunchArrow()
        {
            _audioController.StopPullingBow();

            _bowModifierForMovementSpeed = 1;
            UpdateSpeed();
            IsBowReadyToFire = false;
            _audioController.PlayBowShot(new Vector3());
            _playerView.TryToLaunchArrow();
        }

        private float _bowModifierForMovementSpeed = 1f;
        private float _sneakModifierForMovementSpeed = 1f;

        /// <summary>
        /// Marks the bow ready before the null check, so the flag is reset even when no view exists
        /// yet. In that case the audio and speed changes are skipped.
        /// </summary>
        public void CancelShooting()
        {
            IsBowReadyToFire = true;

            if (_playerView == null)
                return;

            _audioController.StopPullingBow();

            _bowModifierForMovementSpeed = 1;
            UpdateSpeed();
            _playerView.CancelShooting();
        }

        public bool BoundingBoxIntersectWith(AABB aabb)
        {
            return _player.BoundingBox.IntersectWith(aabb);
        }

        public void BuildAnimation(bool once)
        {
            _playerView.BuildAnimation(once);
        }

        /// <summary>
        /// Compares the current feet and head block ids with those recorded on the last
        /// block-changing transform and tells the view when either differs. It does not update the
        /// recorded ids itself.
        /// </summary>
        public void CheckBlockChangeOnPlayerPosition()
        {
            var newLower = _player.Map.GetBlockData(Position3I).Id;
            var newUpper = _player.Map.GetBlockData(Vector3i.Unity2MapPosition(Head.Position)).Id;

            if (_lastLowerBlockWithPlayer != newLower || _lastUpperBlockWithPlayer != newUpper)
                _playerView.BlockWithPlayerChanged();
        }

        /// <summary>
        /// The light at the head block is raised to the held item's own light when the item is in
        /// BlockSet.Luminous. A level of 255 is never applied. Otherwise the view is updated only
        /// when the level changed or itemChanged forces it; for example, a location level of 4 with
        /// a luminous item of 14 sends 14.
        /// </summary>
        public void CheckCurrentItemLightLevelChanged(bool itemChanged = false)
        {
            var byLocation = _environmentController.GetBlockLightLevel(Vector3i.Unity2MapPosition(Head.Position));

            if (CurrentItem != null && BlockSet.Luminous.ContainsKey(CurrentItem.Item.Id))
                byLocation = (byte)Mathf.Max(byLocation, BlockSet.Luminous[CurrentItem.Item.Id]);

            if (byLocation != 255 && (byLocation != _prevLightLevel || itemChanged))
            {
                _playerView.SetLight(byLocation);
                _prevLightLevel = byLocation;
            }
        }

        /// <summary>
        /// Creates the inventory controller under the given name and forwards its hotbar changes
        /// through HotbarChanged. Initialize and every inventory-based member depend on this call
        /// having happened.
        /// </summary>
        public void CreateInventory(string name)
        {
            InventoryController = _inventoryControllerFactory.Create(name);

            InventoryController.HotbarChanged += InventoryControllerOnHotbarChanged;
        }

        public void CrouchReleased()
        {
            _player.IsSneaking = false;
            _player.IsMoveDown = false;
        }

        public void PlayPain()
        {
            _audioController.PlayPain();
        }

        public void PlaySuffocation()
        {
            _audioController.PlaySuffocation(new Vector3());
        }

        public void Damage(int damage)
        {
            _player.DamageEntity(damage);
        }

        public void TwitchCamera()
        {
            _playerView.TwitchCamera();
        }

        /// <summary>
        /// Snaps the player to the bottom center of its bounding box, disables input, clears motion
        /// through Stop, and then starts the death animation on the view.
        /// </summary>
        public void Die()
        {
            SetPosition(new Vector3(BoundingBox.Center.x, BoundingBox.MinY, BoundingBox.Center.z));
            Enabled = false;
            Stop();
            _playerView.StartDieAnimation();
            SetPlayerModelSkin();
        }

        public void DigFinished()
        {
            _audioController.PlayRemoveBlock();
        }

        public void DigStart(bool once)
        {
            _player.IsDigging = true;
            _playerView.DigAnimation(once);
        }

        /// <summary>
        /// Clears the digging flag before the null check, so the model is updated even without a
        /// view. If the player is still walking, the walk animation is started again after the dig
        /// animation stops.
        /// </summary>
        public void DigStop()
        {
            _player.IsDigging = false;

            if (_playerView == null)
                return;

            _playerView.StopDigAnimation();
            if (_playerView.IsWalk)
                _playerView.WalkAnimation(true, _player.IsSneaking);
        }

        public void EatingStart()
        {
            _playerView.EatingStart();
        }

        public void EatingStop()
        {
            if (_playerView == null)
                return;
            _playerView.EatingStop();
        }

        public void FlyDown(bool state)
        {
            _player.IsMoveDown = state;
        }

        /// <summary>
        /// Flying turns gravity off. When flying with an animated camera, the walk animation is
        /// stopped. With gravity on, walking resumes only if the player is strafing with no forward
        /// input, using a 0.001 tolerance for both checks.
        /// </summary>
        public void FlyModeSet(bool isFlyMode)
        {
            _player.IsGravity = !isFlyMode;

            if (_playerView.IsCameraAnimated && !_player.IsGravity)
                _playerView.WalkAnimation(false, false);
            else if (!MathU.Approximately(_player.MoveStrafing, 0f, 0.001f) &&
                     MathU.Approximately(_player.MoveForward, 0f, 0.001f) &&
                     _player.IsGravity)
                _playerView.WalkAnimation(true, _player.IsSneaking);
        }

        public void FlyUp(bool state)
        {
            _player.IsJumping = state;
        }

        public float GetCurrentToolDigTime(Block block)
        {
            return InventoryController.GetCurrentToolDigTime(block, BaseDigSpeed);
        }

        public CardinalDirections GetPlayerDirection()
        {
            return _player.GetPlayerDirection();
        }

        /// <summary>
        /// Resets the per-life state. This includes the death cause and killer, the fall distance,
        /// the view's environment, light and skin, the selected item, the camera mode, armor, and
        /// all the last-state flags used by the transform handler. When setDefaultValue is true, it
        /// also selects the slot stored in the first hotbar entry, sets the field of view to 60,
        /// stops burning particles, and restores default speed and jump.
        /// </summary>
        public void Initialize(bool setDefaultValue = false)
        {
            LethalDamageType = pDamageType.UNKNOWN_DAMAGE2;
            KillerId = 0L;
            _player.FallDistance = 0;

            _player.HorizontalMovementMode = _options.HorizontalMovementMode;

            _playerView.Initialize(_environmentController);
            _playerView.SetLight(_prevLightLevel);
            SetPlayerModelSkin();
            if (setDefaultValue)
            {
                InitializeCurrentItem(InventoryController.Inventory.HotBar[0], true);
                _playerView.SetFieldOfView(60, true);
                SetBurningParticle(false);
                MovementSpeed = DeafultPlayerSpeed;
                JumpVelocity = DefaultJumpVelocity;
            }
            else
            {
                InitializeCurrentItem(CurrentItemSlot, false);
            }


            var defaultViewMode = _options.EnableThirdPersonCamera
                ? PlayerViewMode.ThirdPersonMode
                : PlayerViewMode.FirstPersonMode;

            // This call can replace the view when the configured mode differs from the current
            // one. The armor update that follows runs on whichever view is current after it.
            SetCameraMode(defaultViewMode, setDefaultValue);

            if (_options.EnableThirdPersonCamera)
                SetThirdCameraDistance(_options.ThirdPersonCameraDistance);

            _playerView.UpdateArmor(_inventoryController.Inventory.ArmorInventory);

            // Clears the recorded transitions so that the next transform report compares against a
            // neutral state. No water, lava or contact state is carried over.
            _lastLowerBlockWithPlayer = 0;
            _lastUpperBlockWithPlayer = 0;
            _lastBodyContactsData = 0;
            _lastIsInLava = false;
            _lastIsInWater = false;
            _lastIsInWaterFlow = false;
            _lastFlammableState = false;
            _lastIsBoundingBoxInLava = false;
            _lastIsCollidedWithCactus = false;
            IsBowReadyToFire = true;
        }

        public void SetPlayerModelSkin()
        {
            // Looks up the skin pack and UV offset for the configured skin id and passes the pair
            // to the view.
            var result = _skinService.GetSkinPackAndOffsetBySkinId(_options.Skin);
            var skinPack = result.First;
            var uvOffset = result.Second;

            _playerView.SetPlayerModelSkin(skinPack, uvOffset);
        }

        public void SetBurningParticle(bool isBurning)
        {
            _isBurning = isBurning;

            _playerView.SetBurningParticle(isBurning);
        }

        public void PlayBubblesParticle()
        {
            if (!IsAlive)
                return;

            _playerView.PlayBubblesParticle();
        }

        public void PlayBrokenItem()
        {
            if (!IsAlive)
                return;

            _audioController.PlayBreakItem();
        }

        public void StopBubblesParticle()
        {
            _playerView.StopBubblesParticle();
        }

        public void Reset()
        {
            SetSneakMode(false);
            RestoreCameraPosition();
            _playerView.Reset();
        }

        public PlayerViewMode PlayerCameraMode { get { return _playerView.PlayerCameraMode; } }

        /// <summary>
        /// Respawning
        /// </summary>
        public bool Respawning
        {
            get { return _playerView.Respawning; }
            set { _playerView.Respawning = value; }
        }

        /// <summary>
        /// The mode's string form is the key passed to the view factory. On the first call, a view
        /// is created and subscribed. When the mode differs from the current one, the old view is
        /// unsubscribed from all eight handlers, disabled, reset and released, and then a new view
        /// is created with the old state restored. When the mode is unchanged, nothing is done, so
        /// handlers are never subscribed twice.
        /// </summary>
        public void SetCameraMode(PlayerViewMode mode, bool setDefaultFieldOfView)
        {
            var needSubscribe = false;
            if (_playerView == null)
            {
                _playerView = _playerViewFactory.Create(mode.ToString());
                needSubscribe = true;
            }
            else if (_playerView.PlayerCameraMode != mode)
            {
                needSubscribe = true;
                // The held item and invisibility are read before the old view is released, because
                // they are copied onto its replacement.
                var itemStack = _playerView.ItemStack;
                var invisibility = _playerView.Invisibility;

                _playerView.TransformChanged -= PlayerViewOnTransformChanged;
                _playerView.CameraPositionChange -= PlayerViewOnCameraPositionChanged;
                _playerView.AnimationBlockHit -= PlayerViewOnAnimationBlockHit;
                _playerView.PlayStepSound -= PlayStepSound;
                _playerView.Jumped -= PlayerViewOnJumped;
                _playerView.Grounded -= PlayerViewOnGrounded;
                _playerView.ShootWithBow -= PlayerViewOnShootWithBow;
                _playerView.ApplicationFocus -= PlayerViewOnApplicationFocus;

                _playerView.Enabled = false;
                _playerView.ResetEffects();
                _playerView.ResetSubscription();
                _playerViewFactory.Release(_playerView);
                
                _playerView = _playerViewFactory.Create(mode.ToString());
                _playerView.Invisibility = invisibility;
                _playerView.Initialize(_environmentController);
                _playerView.SetFieldOfView(setDefaultFieldOfView ? 60 : _options.FieldOfView, true);
                _playerView.SetCurrentItem(itemStack);
                // Replays the state that only the old view held: status particles, burning, armor,
                // light level and skin. Without this, a camera switch would visibly drop all of
                // them.
                UpdateStatusEffectParticle(_particleStatusEffects);
                SetBurningParticle(_isBurning);
                UpdateArmor();
                _playerView.SetLight(_prevLightLevel);
                SetPlayerModelSkin();
            }

            if (needSubscribe)
            {
                _playerView.TransformChanged += PlayerViewOnTransformChanged;
                _playerView.CameraPositionChange += PlayerViewOnCameraPositionChanged;
                _playerView.AnimationBlockHit += PlayerViewOnAnimationBlockHit;
                _playerView.PlayStepSound += PlayStepSound;
                _playerView.Jumped += PlayerViewOnJumped;
                _playerView.Grounded += PlayerViewOnGrounded;
                _playerView.ShootWithBow += PlayerViewOnShootWithBow;
                _playerView.ApplicationFocus += PlayerViewOnApplicationFocus;
            }
        }

        public void SetThirdCameraDistance(int distance)
        {
            _playerView.SetThirdCameraDistance(distance);
        }

        /// <summary>
        /// Blocks use the interaction distance and entities use the hit distance. Both are measured
        /// to the center of the target's bounds.
        /// </summary>
        public bool CanInteractWithBlock(AABB bounds, bool checkObstacle = false)
        {
            return CanInteract(bounds.Center, _interactionDistanceSqr, checkObstacle);
        }

        public bool CanInteractWithEntity(AABB bounds, bool checkObstacle = false)
        {
            return CanInteract(bounds.Center, _maxHitDistanceSqr, checkObstacle);
        }

        /// <summary>
        /// First, the squared distance between the centers of the player's bounding box and the
        /// target must not exceed the limit. Then, when checkObstacle is set, a ray is cast from
        /// the eyes toward the target over the exact distance, and any block it returns counts as
        /// an obstacle. Finally, the view must also accept the point.
        /// </summary>
        public bool CanInteract(Vector3 boundsCenter, float interactionDistSqr, bool checkObstacle = false)
        {
            var result = true;

            if ((boundsCenter - BoundingBox.Center).sqrMagnitude > interactionDistSqr)
                result = false;
            else
            {
                var direction = boundsCenter - EyePosition;

                var look = direction.normalized;
                var ray = new Ray(EyePosition, look);
                Vector3i? rayMissBlock = null;

                // Without checkObstacle no raycast happens, and only the distance limit and the
                // view check can reject the target.
                if (checkObstacle)
                    rayMissBlock = _rayBoxCollisionService.Raycast(false, ray, direction.magnitude, false,
                        BlockSet.RayMissBlocks);

                if (rayMissBlock != null || !_playerView.CanInteract(boundsCenter))
                    result = false;
            }

            return result;
        }

        public void SetHandItemVisible(bool state)
        {
            _playerView.SetHandItemVisible(state);
            CheckCurrentItemLightLevelChanged(true);
        }

        /// <summary>
        /// Inserts or replaces each incoming effect, stamped with the current tick. It then removes
        /// every model effect whose type is missing from the incoming list and returns those
        /// removed types. For example, a model holding {A, B} that receives {B, C} updates B, adds
        /// C, and removes and returns A.
        /// </summary>
        public List<pStatusEffectType> UpdateStatusEffects(List<pStatusEffect> statusEffects)
        {
            UpdateStatusEffectParticle(statusEffects);

            for (var effectIndex = 0; effectIndex < statusEffects.Count; effectIndex++)
            {
                var statusEffect = statusEffects[effectIndex];
                var statusEffectInfo = new StatusEffect(statusEffect.level, statusEffect.ticks_left, statusEffect.type,
                    _timeController.Ticks);
                SLogger.Log(SLogger.LogComponents.Effects, "UpdateStatusEffect: " + statusEffectInfo);
                _player.StatusEffects[statusEffectInfo.Type] = statusEffectInfo;
            }

            // The key list is copied before removal, because removing entries while enumerating
            // the dictionary's keys directly would invalidate that enumeration.
            var deletedEffects = _player.StatusEffects.Keys.ToList()
                .Except(statusEffects.ConvertAll(x => x.type)).ToList();
            for (int i = 0; i < deletedEffects.Count; i++)
            {
                SLogger.Log(SLogger.LogComponents.Effects, "RemoveStatusEffect: " + _player.StatusEffects[deletedEffects[i]]);
                _player.StatusEffects.Remove(deletedEffects[i]);
            }
            return deletedEffects;
        }

        public void SetHorizontalMovementMode()
        {
            _player.HorizontalMovementMode = _options.HorizontalMovementMode;
        }

        /// <summary>
        /// Sets the slot in the inventory first and then shows that slot's main inventory stack in
        /// hand, followed by a forced light recheck for the new item.
        /// </summary>
        public void InitializeCurrentItem(int slot, bool hotbarClicked = false)
        {
            InventoryController.SetCurrentInventorySlot(slot, hotbarClicked);
            _playerView.SetCurrentItem(InventoryController.Inventory.MainInventory[slot]);
            CheckCurrentItemLightLevelChanged(true);
        }

        public void Look(Quaternion rotation)
        {
            _playerView.Look(rotation);
        }

        /// <summary>
        /// Input y becomes strafing and negated input x becomes forward, and the camera is updated
        /// on every move.
        /// </summary>
        public void Move(Vector2 position)
        {
            SetStrafingAndForward(position.y, -position.x);
            _playerView.UpdateCamera();
        }

        /// <summary>
        /// Sets a unit motion vector toward the target, with no speed scaling. A target equal to
        /// the current position gives a zero vector.
        /// </summary>
        public void MoveTo(Vector3 targetPosition)
        {
            _player.Motion = (targetPosition - Position).normalized;
        }

        public void PlayItemPickedUpSound()
        {
            _audioController.PlayPickup();
        }

        public void ResetAttackTicks()
        {
            _player.CurrentAttackTicks = MinTicksBetweenHits;
        }

        public void SetFieldOfView(int value, bool immediate = true)
        {
            _playerView.SetFieldOfView(value, immediate);
        }

        public void RestoreCameraPosition()
        {
            _playerView.RestoreCameraPosition(_player.EyeOffset);
        }

        public Ray ScreenPointToRay(Vector2 fingerPosition)
        {
            return _playerView.ScreenPointToRay(fingerPosition);
        }

        public void SetInventorySize(int hotbarSize)
        {
            InventoryController.Inventory.SetHotBarSize(hotbarSize);
        }

        public void SetMinTimeBetweenMoveActionInMilliseconds(int minTimeBetweenMoveActionInMilliseconds)
        {
            _player.MinTimeBetweenMoveActionMilliseconds = minTimeBetweenMoveActionInMilliseconds;
        }

        public void SetPosition(Vector3 position)
        {
            _player.SetPositionAndBounds(position);
            _playerView.SetPosition(position);
        }

        /// <summary>
        /// Pitch and yaw arrive as integers and are each multiplied by the same constant factor to
        /// get Euler angles. Roll is always zero.
        /// </summary>
        public void SetRotation(int pitch, int yaw)
        {
            _player.Rotation = Quaternion.Euler(pitch * 1.4055399f, yaw * 1.4055399f, 0f);
        }

        /// <summary>
        /// Returns early when the state is unchanged, so the speed is only recalculated on a real
        /// toggle. Sneaking halves the speed through its modifier.
        /// </summary>
        public void SetSneakMode(bool isSneakMode)
        {
            if (_player.IsSneaking == isSneakMode)
                return;

            _player.IsSneaking = isSneakMode;
            _sneakModifierForMovementSpeed = isSneakMode ? 0.5f : 1f;
            UpdateSpeed();
        }

        /// <summary>
        /// Keeps the vertical motion so that falling continues, and zeros the horizontal motion,
        /// the input axes and both fly flags.
        /// </summary>
        public void Stop()
        {
            _player.Motion = new Vector3(0f, _player.Motion.y, 0f);
            SetStrafingAndForward(0, 0);
            FlyUp(false);
            FlyDown(false);
        }

        public void UpdateSkin()
        {
            _playerView.UpdateSkin();
            CheckCurrentItemLightLevelChanged(true);
            SetPlayerModelSkin();
        }

        public void PlayLavaFlowSound(bool isInLava)
        {
            if (isInLava)
                _audioController.PlayLavaFlow(Position);
            else
                _audioController.StopLavaFlow();
        }

        public void PlayWaterFlowSound(bool isInWater)
        {
            if (isInWater)
                _audioController.PlayWaterFlow(Position);
            else
                _audioController.StopWaterFlow();
        }

        public void HideParticles()
        {
            _playerView.HideParticles();
        }

        public void ShowParticles()
        {
            _playerView.ShowParticles();
        }

        /// <summary>
        /// Stores the list, including null, so that SetCameraMode can replay it later. A null or
        /// empty list stops the status particles. Otherwise, one color computed by the view from
        /// all the effects is played.
        /// </summary>
        private void UpdateStatusEffectParticle(List<pStatusEffect> currentEffects)
        {
            _particleStatusEffects = currentEffects;
            if (currentEffects == null || currentEffects.Count == 0)
            {
                _playerView.StopStatusEffect();
                return;
            }
            _playerView.PlayStatusEffectWithColor(_playerView.CalcPotionLiquidColor(currentEffects));
        }

        protected virtual void OnHealthChanged(int health)
        {
            var handler = HealthChanged;
            if (handler != null)
                handler(health);
        }

        /// <summary>
        /// Multiplies the three factors together. For example, a speed ratio of 1, a drawn bow at
        /// 0.5 and sneaking at 0.5 give 0.25.
        /// </summary>
        private void UpdateSpeed()
        {
            _player.SpeedMultiplier = _movementSpeedMultiplier * _bowModifierForMovementSpeed *
                                      _sneakModifierForMovementSpeed;
        }

        private void InventoryControllerOnHotbarChanged(Int32[] hotBar)
        {
            if (HotbarChanged != null)
                HotbarChanged(hotBar);
        }

        private void PlayGurgleWaterSound()
        {
            if (!IsAlive)
                return;

            _audioController.PlayGurgleWater();
        }

        private void PlayStepSound(BlockData blockData)
        {
            _audioController.PlayStep(blockData.Id);
        }

        private void PlayerOnEntityFalling(int fallDistance)
        {
            if (EntityFalling != null)
                EntityFalling(fallDistance);
        }

        private void PlayerOnHealthsChanged(int health)
        {
            OnHealthChanged(health);
        }

        private void PlayerViewOnAnimationBlockHit()
        {
            if (HitTargetBlock != null)
                HitTargetBlock();
        }

        private void PlayerViewOnGrounded()
        {
            _audioController.PlayGrounded();
        }

        private void PlayerViewOnShootWithBow(float strength)
        {
            if (ShootWithBow != null)
                ShootWithBow(strength);
        }

        private void PlayerViewOnJumped()
        {
            _audioController.PlayJump();
        }

        private void PlayerViewOnCameraPositionChanged(Vector3 position)
        {
            var handler = CameraPositionChange;
            if (handler != null)
                handler(position);
        }

        /// <summary>
        /// Losing application focus stops all movement, so that held inputs do not keep the player
        /// moving.
        /// </summary>
        private void PlayerViewOnApplicationFocus(bool state)
        {
            if (state == false)
                Stop();
        }

        private void OnTransformChanged(Vector3 at, float yaw, float pitch, long movedAtTime, bool changedBlock,
            bool? isLanding, pMovementType? movementType)
        {
            var handler = TransformChanged;
            if (handler != null)
                handler(at, yaw, pitch, movedAtTime, changedBlock, isLanding, movementType);
        }

        /// <summary>
        /// Handles each transform report from the view. Sounds and flags for water and lava are
        /// processed only when changedBlock is set, while the flammable, lava-overlap and cactus
        /// toggles are checked on every report. The bits are combined into newData, and
        /// BodyContactsChanged is raised only when the value differs from the last one.
        /// </summary>
        private void PlayerViewOnTransformChanged(Vector3 at, float yaw, float pitch, long movedAtTime,
            bool changedBlock, bool? isLanding, pMovementType? movementType)
        {
            // Starts at zero on every report, so transition bits are present only on the report
            // where the change happens. For example, entering water raises the Water bit, and the
            // next report without a change computes 0, which differs from Water and raises the
            // event again.
            short newData = 0;

            if (changedBlock)
            {
                CheckCurrentItemLightLevelChanged();

                // The water branch takes priority over lava. A lava flow sound from before is
                // stopped, the Water bit and a gurgle mark entry from a dry state, and the flow
                // sound starts once when the block at the reported position is water with nonzero
                // metadata.
                if (_player.IsInWater)
                {
                    if (_lastIsInLava)
                    {
                        PlayLavaFlowSound(false);
                    }

                    if (!_lastIsInWater)
                    {
                        PlayGurgleWaterSound();
                        newData |= (short)pInAirBits.Water;
                    }
                    var coordinates = Vector3i.Unity2MapPosition(at);

                    if (_player.Map.GetBlockMaterial(coordinates.X, coordinates.Y, coordinates.Z) == Model.Map.Block.Material.BlockMaterial.Water)
                    {
                        if (_player.Map.GetBlockData(coordinates).Metadata != 0 && !_lastIsInWaterFlow)
                        {
                            _lastIsInWaterFlow = true;
                            PlayWaterFlowSound(true);
                        }
                    }

                    _lastIsInWater = true;
                    _lastIsInLava = false;
                }
                else if (_player.IsInLava)
                {
                    if (!_lastIsInLava)
                    {
                        if (_lastIsInWaterFlow)
                            PlayWaterFlowSound(false);
                        PlayLavaFlowSound(true);
                        if (_lastIsInWater)
                            newData |= (short)pInAirBits.Lava;
                        _lastIsInWater = false;
                        _lastIsInWaterFlow = false;
                        _lastIsInLava = true;
                    }
                }
                else
                {
                    // Leaving both liquids clears lava state without setting any bit. Leaving
                    // water sets the Lava bit and stops the water flow sound if one was playing.
                    if (_lastIsInLava)
                    {
                        PlayLavaFlowSound(false);
                        _lastIsInLava = false;
                    }
                    else if (_lastIsInWater)
                    {
                        newData |= (short)pInAirBits.Lava;
                        _lastIsInWater = false;
                        if (_lastIsInWaterFlow)
                        {
                            PlayWaterFlowSound(false);
                            _lastIsInWaterFlow = false;
                        }
                    }
                }

                // Records the feet and head block ids for later comparison in
                // CheckBlockChangeOnPlayerPosition.
                _lastLowerBlockWithPlayer = _player.Map.GetBlockData(Vector3i.Unity2MapPosition(at)).Id;
                _lastUpperBlockWithPlayer =
                    _player.Map.GetBlockData(Vector3i.Unity2MapPosition(Head.Position)).Id;
            }

            // When flammability flips, the stored state is toggled. The Change bit is always set,
            // and the state bit is added only when the new state is true; the same pattern is used
            // for lava overlap and cactus contact below.
            if (_lastFlammableState != _player.IsFlammable)
            {
                _lastFlammableState = !_lastFlammableState;
                var flammableData = (short)(_lastFlammableState
                    ? pInAirBits.Flammable | pInAirBits.FlammableChange
                    : pInAirBits.FlammableChange);
                newData |= flammableData;
            }

            if (_lastIsBoundingBoxInLava != _player.IsBoundingBoxInLava)
            {
                _lastIsBoundingBoxInLava = !_lastIsBoundingBoxInLava;
                var isBoundingBoxInLavaData = (short)(_lastIsBoundingBoxInLava
                    ? pInAirBits.IsBoundingBoxInLava | pInAirBits.IsBoundingBoxInLavaChange
                    : pInAirBits.IsBoundingBoxInLavaChange);
                newData |= isBoundingBoxInLavaData;
            }

            if (_lastIsCollidedWithCactus != _player.IsCollidedWithCactus)
            {
                _lastIsCollidedWithCactus = !_lastIsCollidedWithCactus;
                var isCollidedWithCactusData = (short)(_lastIsCollidedWithCactus
                    ? pInAirBits.IsCollidedWithCactus | pInAirBits.CollidedWithCactusChange
                    : pInAirBits.CollidedWithCactusChange);
                newData |= isCollidedWithCactusData;
            }

            if (_lastBodyContactsData != newData)
            {
                _lastBodyContactsData = newData;
                OnBodyContactsChanged(_lastBodyContactsData);
            }

            // The body direction is taken from the view after the flags are handled and before the
            // transform is raised again, so listeners see the updated direction.
            BodyDirection = _playerView.Body.Forward;

            OnTransformChanged(at, yaw, pitch, movedAtTime, changedBlock, isLanding, movementType);
        }

        public Vector3 BodyDirection { get; private set; }

        /// <summary>
        /// Inputs with both axes below 0.001 stop the walk animation. Otherwise, the walk animation
        /// is started only if it is not already running, so repeated moves do not restart it.
        /// </summary>
        private void SetStrafingAndForward(float strafing, float forward)
        {
            if (Mathf.Abs(strafing) < 0.001f && Mathf.Abs(forward) < 0.001f)
                _playerView.WalkAnimation(false, false);
            else if (!_playerView.IsWalk)
                _playerView.WalkAnimation(true, _player.IsSneaking);

            _player.MoveStrafing = strafing;
            _player.MoveForward = forward;
        }

        /// <summary>
        /// The handler is copied to a local before the null check, so the check and the call use
        /// the same delegate even if subscribers change in between.
        /// </summary>
        private void OnBodyContactsChanged(short bodyContactsData)
        {
            var handler = BodyContactsChanged;
            if (handler != null)
                handler(bodyContactsData);
        }

        #endregion
        public string Name { get { return _options.Nickname; } }
    }
}
