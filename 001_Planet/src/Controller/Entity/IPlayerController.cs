/*
 * Declares the local player controller contract that other code uses to read the player's
 * position, vitals, inventory and camera, and to drive movement, digging, building, eating, bow
 * use, camera modes and death. Position comes in several forms: a float Vector3, an integer
 * Vector3i, a chunk Vector2i, and separate server-side position and chunk values. Many vitals are
 * settable properties, such as Health, FoodPoints, OxygenValue, ArmorValue and Absorption. Changes
 * on the player side are exposed through events such as TransformChanged, HealthChanged,
 * HotbarChanged and EntityFalling.
 */
using System;
using System.Collections.Generic;
using Planet.Controller.Inventory;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.Map.Block;
using Planet.Model.Map.Item;
using Planet.Model.StatusEffects;
using Planet.Tools.Map;
using Planet.View.Entity;
using Uniject;
using UnityEngine;
using UnityEngine.Events;
using protocol;
using StatusEffect = Planet.Model.StatusEffects.StatusEffect;

namespace Planet.Controller.Entity
{
  public interface IPlayerController
  {
    long Id { get; }

    Vector3 EyePosition { get; }

    Vector3 Position { get; }

    Vector3i Position3I { get; }

    Vector2i ChunkPosition { get; }

    bool Enabled { get; set; }

    bool CanReceiveFallDamage { get; }

    int CurrentItemSlot { get; }

    int OxygenValue { get; set; }

    AABB BoundingBox { get; }

    IPlayerInventoryController InventoryController { get; }

    ITransform Head { get; }

    ITransform Camera { get; }

    ITransform Body { get; }

    AudioListener AudioListener { get; }

    bool IsEating { get; }

    bool IsFoodPoisoned { get; }

    float PlayerDirectionYaw { get; }

    Vector2 HeadRotation { get; }

    bool IsInWater { get; }

    bool IsHeadInWater { get; }

    int Health { get; set; }

    ItemStack CurrentItem { get; }

    int CurrentAttackTicks { get; }

    bool IsAlive { get; }

    bool IsBowInHand { get; }

    bool IsThrowableItemInHand { get; }

    bool IsPlayingBowAnimation { get; }

    bool IsArrowInInventory { get; }

    bool InBattle { get; set; }

    int ArmorValue { get; set; }

    int FoodPoints { get; set; }

    bool IsHungry { get; }

    int MaxFoodPoints { get; }

    bool ItemCanBeEaten { get; }

    float BaseDigSpeed { get; set; }

    int Absorption { get; set; }

    float HitSpeed { get; set; }

    long KillerId { get; set; }

    Vector3i KillerPosition { get; set; }

    pDamageType LethalDamageType { get; set; }

    List<StatusEffect> StatusEffectsList { get; }

    float JumpVelocity { get; set; }

    float MovementSpeed { get; set; }

    bool Invisibility { get; set; }

    bool IsBowReadyToFire { get; }

    bool NauseaEffect { get; set; }

    bool IsPoisoned { get; }

    string Name { get; }

    /// <summary>
    /// Takes a slot index and a hotbarClicked flag that defaults to false, the same shape as
    /// SetCurrentItemSlot.
    /// </summary>
    void InitializeCurrentItem(int slot, bool hotbarClicked = false);

    /// <summary>
    /// Uses the Action delegate declared in Planet.View.Entity with seven type arguments. The last
    /// two are nullable, so handlers can receive null for the bool and for the movement type.
    /// </summary>
    event Planet.View.Entity.Action<Vector3, float, float, long, bool, bool?, pMovementType?> TransformChanged;

    void SetPosition(Vector3 position);

    void EatingStart();

    void EatingStop();

    void FlyDown(bool state);

    void FlyUp(bool state);

    void SetBurningParticle(bool isBurning);

    void PlayBubblesParticle();

    void PlayBrokenItem();

    void StopBubblesParticle();

    void PlayLavaFlowSound(bool isInLava);

    void PlayWaterFlowSound(bool isInWater);

    void FlyModeSet(bool isFlyMode);

    void SetSneakMode(bool isSneakMode);

    void Move(Vector2 position);

    void Look(Quaternion rotation);

    void SetMinTimeBetweenMoveActionInMilliseconds(int minTimeBetweenMoveActionInMilliseconds);

    /// <summary>
    /// Turns a 2D screen point into a Ray. The block interaction calls also take their finger
    /// positions in this screen-space form.
    /// </summary>
    Ray ScreenPointToRay(Vector2 fingerPosition);

    bool BoundingBoxIntersectWith(AABB aabb);

    float GetCurrentToolDigTime(Block block);

    CardinalDirections GetPlayerDirection();

    float GetCurrentRotationY();

    float InteractionLength { get; }

    float HighlightSize { get; }

    void CreateInventory(string name);

    void SetInventorySize(int hotbarSize);

    void Stop();

    /// <summary>
    /// DigStart and BuildAnimation both take a once flag. DigStop and DigFinished take no
    /// arguments.
    /// </summary>
    void DigStart(bool once);

    void DigStop();

    void BuildAnimation(bool once);

    void DigFinished();

    void CheckBlockChangeOnPlayerPosition();

    void CheckCurrentItemLightLevelChanged(bool itemChanged = false);

    event Action HitTargetBlock;

    event Action<Vector3> CameraPositionChange;

    event Action<float> ShootWithBow;

    event Action<short> BodyContactsChanged;

    void SetRotation(int pitch, int yaw);

    Vector3 BodyDirection { get; }

    event Action<int> EntityFalling;

    void Damage(int damage);

    void PlayPain();

    void PlaySuffocation();

    event Action<int> HealthChanged;

    void PlayItemPickedUpSound();

    void BowAnimation();

    void TryToLaunchArrow();

    void CancelShooting();

    void ResetAttackTicks();

    /// <summary>
    /// immediate defaults to true, so callers must pass false explicitly to request the
    /// non-immediate path.
    /// </summary>
    void SetFieldOfView(int value, bool immediate = true);

    void Initialize(bool setDefaultValue = false);

    void AttackAnimation();

    void Die();

    void RestoreCameraPosition();

    void UpdateSkin();

    void HideParticles();

    void ShowParticles();

    event Action<int[]> HotbarChanged;

    void SetHorizontalMovementMode();

    void SetPlayerModelSkin();

    void ChangeFieldOfView();

    void Reset();

    void MoveTo(Vector3 targetPosition);

    PlayerViewMode PlayerCameraMode { get; }

    bool Respawning { get; set; }

    /// <summary>
    /// The subscribed chunk list can be replaced from outside because the property has a setter.
    /// </summary>
    List<pChunkPosition> SubscribeChunks { get; set; }

    int MinTicksBetweenHits { get; set; }

    Vector3 ServerPosition { get; }

    Vector2i ServerChunkPosition { get; }

    bool IsFreeHand { get; }

    int CurrentHotbarSlot { get; }

    void UpdateArmor();

    void UpdateCamera();

    /// <summary>
    /// SetCameraMode requires both the mode and the field-of-view flag. It has no defaults, unlike
    /// SetFieldOfView.
    /// </summary>
    void SetCameraMode(PlayerViewMode mode, bool setDefaultFieldOfView);

    void SetThirdCameraDistance(int distance);

    void TwitchCamera();

    void SetCurrentItemSlot(int value, bool hotbarClicked = false);

    void SelectCurrentItem();

    void DeselectCurrentItem();

    /// <summary>
    /// The block and entity checks take an AABB, while CanInteract takes a center and a squared
    /// distance, so callers compare against distance squared. Obstacle checking is off by default
    /// in all three.
    /// </summary>
    bool CanInteractWithBlock(AABB bounds, bool checkObstacle = false);

    bool CanInteractWithEntity(AABB bounds, bool checkObstacle = false);

    bool CanInteract(Vector3 boundsCenter, float interactionDistSqr, bool checkObstacle = false);

    void SetHandItemVisible(bool state);

    /// <summary>
    /// Takes the protocol's status effect list and returns a list of protocol status effect types,
    /// not the model StatusEffect list.
    /// </summary>
    List<pStatusEffectType> UpdateStatusEffects(List<pStatusEffect> statusEffects);
  }
}
