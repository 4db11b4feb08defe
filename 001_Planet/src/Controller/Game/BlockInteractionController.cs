/*
 * Turns screen touches and player events into block actions: digging with a timed break, placing
 * or using the held item, activating blocks, eating, throwing and bow shots. Most entry points
 * cast a ray from a screen point through the ray-box collision service, reject hits beyond the
 * squared interaction distance or outside the player's interaction box, then read map data, send
 * actions through the process action service, update the highlight view and raise events. DigStart
 * sets the break time and start block that TryRemoveBlock later checks, and DigStop clears that
 * break time. Some side effects are queued to the main thread, and Release undoes the
 * constructor's event subscriptions.
 */
using System;
using System.Collections.Generic;
using Planet;
using Planet.Controller.Audio;
using Planet.Controller.Entity;
using Planet.Controller.Environment;
using Planet.Controller.SFX;
using Planet.Enums;
using Planet.Enums.Thread;
using Planet.Enums.View;
using Planet.Extensions.Map;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Model.Map.Item.Data;
using Planet.Model.Options;
using Planet.Service.Map;
using Planet.Service.Network;
using Planet.Service.UserInput;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View.Game;
using Uniject.Interface;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;

namespace Planet.Controller.Game
{
    public class BlockInteractionController : IBlockInteractionController, IReleasable
    {
        #region Consts
        private const short EmptyBucketId = 325;
        private const short LilyPadId = 111;
        #endregion

        #region Vars
        /// <summary>
        /// Half a block on every axis, added to an integer block coordinate to get the block's
        /// centre for distance checks.
        /// </summary>
        private readonly Vector3 _blockOffset = Vector3.one*0.5f;
        private readonly IBlockDataFactory _blockDataFactory;
        private IProcessActionService _processActionService;
        private readonly IThreadController _threadController;

        private readonly IBlockSet _blockSet;
        private readonly IBlocksProcessService _blocksProcessService;
        private readonly IMap _map;
        private readonly IPlayerController _playerController;
        private readonly IRayBoxCollisionService _rayBoxCollisionService;
        private readonly IBlockInteractionView _view;

        /// <summary>
        /// Seconds needed to break the block chosen in DigStart; zero means no dig is in progress,
        /// so TryRemoveBlock fails at once.
        /// </summary>
        private float _breakTime;
        private float _timeToThrownItem;
        /// <summary>
        /// Seconds per bite set by EatingStart; while above zero, HighlightBlock does not raise
        /// Selected.
        /// </summary>
        private float _eatTime;

        /// <summary>
        /// Block hit when digging began; TryRemoveBlock only breaks a block if the ray still hits
        /// this same coordinate.
        /// </summary>
        private Vector3i? _digStartedBlockPosition;

        private readonly IBlockSfxController _blockSfxController;
        private readonly IEnvironmentController _environmentController;
        private readonly IAudioController _audioController;

        /// <summary>
        /// _currentBlockPosition and _lastBlockPosition track the newest and previous highlighted
        /// blocks, so HighlightBlock can tell a new target from the same one.
        /// </summary>
        private Vector3i _currentBlockPosition;
        private Vector3i _lastBlockPosition;

        /// <summary>
        /// Minimum gap in seconds between two thrown items, compared against Time.time in
        /// TryToThrowItem.
        /// </summary>
        public const int FrequencyThrowingItems = 1;
        /// <summary>
        /// Stored squared so distance checks can compare squared lengths; for example, an
        /// interaction distance of 5 is stored as 25.
        /// </summary>
        private readonly float _interactionSquareDistance;

        #endregion

        #region Ctors
        public BlockInteractionController(IBlockInteractionView view, IMap map, IPlayerController playerController,
            IRayBoxCollisionService rayBoxCollisionService,
            IBlocksProcessService blocksProcessService, IBlockSet blockSet, IBlockDataFactory blockDataFactory,
            IProcessActionService processActionService, IBlockSfxController blockSfxController,
            IThreadController threadController, IEnvironmentController environmentController,
            IAudioController audioController,
            ISetupProtocolSettings setupProtocolSettings)
        {
            _environmentController = environmentController;
            _audioController = audioController;
            _blockDataFactory = blockDataFactory;
            _processActionService = processActionService;
            _threadController = threadController;
            _blockSet = blockSet;
            _blocksProcessService = blocksProcessService;
            _view = view;
            _map = map;
            _playerController = playerController;
            _rayBoxCollisionService = rayBoxCollisionService;
            _blockSfxController = blockSfxController;
            // The product is computed once here and reused by every CheckInteractionDistance call.
            _interactionSquareDistance = setupProtocolSettings.InteractionDistance*
                                         setupProtocolSettings.InteractionDistance;

            // These three subscriptions are removed again in Release; a controller that is dropped
            // without Release stays referenced by the player controller's events.
            _playerController.HitTargetBlock += PlayerControllerOnHitTargetBlock;
            _playerController.HealthChanged += PlayerControllerOnHealthChanged;
            _playerController.ShootWithBow += PlayerControllerOnShootWithBow;
        }

        #endregion

        #region Event Handlers

        private void PlayerControllerOnShootWithBow(float strength)
        {
            // Without an arrow in the inventory the shot is silently ignored, and nothing is sent.
            if (_playerController.IsArrowInInventory)
            {
                LaunchProjectile(strength);
            }
        }

        /// <summary>
        /// Shared by bow shots and item throws. A throw passes strength 1, so the aim point is one
        /// unit along the view direction.
        /// </summary>
        private void LaunchProjectile(float strength)
        {
            // Yaw and pitch come from the head rotation's x and y taken modulo 360, scaled by the
            // constant, rounded and cast to byte; note that rotY comes from x and rotZ from y.
            var rotY = (byte) MathU.RoundToInt((_playerController.HeadRotation.x%360f)*0.71147174f);
            var rotZ = (byte) MathU.RoundToInt((_playerController.HeadRotation.y%360f)*0.71147174f);
            // The ray goes through the centre of the screen, not through any touch position, so
            // shots always follow the crosshair.
            var ray = _playerController.ScreenPointToRay(new Vector2(Screen.width*0.5f, Screen.height*0.5f));
            // Re-rooting the ray at the origin makes the aim point equal to the view direction
            // multiplied by strength, a relative offset rather than a world position.
            var ray2 = new Ray(Vector3.zero, ray.direction);
            var aim = ray2.GetPoint(strength);

            _processActionService.ShootAction(_playerController.ChunkPosition,
                _playerController.Head.Position.ToPlayerLocalPosition(), rotZ, rotY, aim);
        }

        private void PlayerControllerOnHealthChanged(int health)
        {
            // A dead player keeps no highlight; zero and negative health both count as death.
            if (health <= 0)
            {
                _view.HideBlockHighlighting();
            }
        }

        private void PlayerControllerOnHitTargetBlock()
        {
            _blockSfxController.ItemOnHitTargetBlock(_playerController.EyePosition,
                _playerController.InteractionLength);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Compares squared distances from the server-side player position to the block centre.
        /// With the limit stored as 25, a player at (0.5,0.5,0.5) and a block at (3,0,4), whose
        /// centre is (3.5,0.5,4.5), gives 9+0+16=25, which still passes.
        /// </summary>
        private bool CheckInteractionDistance(Vector3i point)
        {
            return _interactionSquareDistance >= _playerController.ServerPosition.SquareDistanceTo((Vector3) point + _blockOffset);
        }

        #region Breaking blocks

        public void DigStart(Vector2 fingerPosition)
        {
            if (!_playerController.IsAlive)
            {
                return;
            }

            var ray = _playerController.ScreenPointToRay(fingerPosition);
            var interactionLength = _playerController.InteractionLength;

            // The dig sound effect starts before any hit checks, so it plays even when the dig is
            // then rejected.
            _blockSfxController.DigStart(ray);

            // The first argument true is also used by TryRemoveBlock and PerformActionOnBlock, so
            // all three resolve the ray to the same block.
            var point = _rayBoxCollisionService.Raycast(true, ray, interactionLength);
            if (!point.HasValue || !CheckInteractionDistance(point.Value))
            {
                _view.HideBlockHighlighting();
                return;
            }

            var blockData = _map.GetBlockData(point.Value.X, point.Value.Y, point.Value.Z);
            var block = _map.GetBlock(blockData.Id);
            // Each failed check also clears the highlight, so a rejected dig never leaves a stale
            // outline behind.
            if (block == null)
            {
                _view.HideBlockHighlighting();
                return;
            }
            var aabb = block.GetCollisionBoundingBox(blockData, point.Value, _map);
            if (!_playerController.CanInteractWithBlock(aabb))
            {
                _view.HideBlockHighlighting();
                return;
            }

            // For stub blocks _breakTime is not set here and keeps whatever value it already had.
            if (!blockData.IsStub)
            {
                _breakTime = _playerController.GetCurrentToolDigTime(_blockSet[blockData.Id]);
                var chunk = _map.GetChunk(point.Value.ToChunkPosition());
                // Digging in a chunk the current player rents, with rent time left, takes a third
                // as long; a 1.5 s dig becomes 0.5 s.
                if (chunk.RentStatus == ChunkRentStatus.RentedByCurrentPlayer && chunk.RentLeftTime > 0)
                {
                    _breakTime = _breakTime/3f;
                }
            }

            // The hold action is sent before the local dig animation and the DigStarted event; the
            // start position is stored only after that event fires.
            _processActionService.HandAction(ActionType.HoldStart);
            _playerController.DigStart(false);

            OnDigStarted();
            _digStartedBlockPosition = point;

            // The highlight gets the break time so the view can show progress over that duration.
            _view.HighlightBlock(point.Value, _breakTime, true);
        }

        public void EatingStart(float eatTime)
        {
            // A second EatingStart while already eating is ignored, so _eatTime and the eat action
            // are not sent twice.
            if (!_playerController.IsAlive || _playerController.IsEating)
            {
                return;
            }

            _eatTime = eatTime;
            _playerController.EatingStart();

            _processActionService.HandAction(ActionType.Eat);
        }

        public void EatingStop()
        {
            if (!_playerController.IsEating)
            {
                return;
            }

            // _eatTime is cleared at once, which lets HighlightBlock raise Selected again straight
            // away, while the player's own stop runs later on the main thread.
            _eatTime = 0f;
            _threadController.AddTaskToMainThread(() => _playerController.EatingStop());
        }

        public void TryToEatFood(DigEventArgs eatEventArgs)
        {
            // Counts whole bites since eating began, net of the start delay. With _eatTime 1.6,
            // start 5.0 and delay 0.2, a call at 6.0 gives 0.8/1.6 = 0 and returns; a call at 6.9
            // gives 1.7/1.6 = 1 and the item is consumed.
            var eatCount = (int) ((Time.time - eatEventArgs.TimeDigStart - eatEventArgs.DigTimeDelay)/_eatTime);
            if (eatCount <= 0)
            {
                return;
            }

            _processActionService.ConsumeHandItemAction();
            // Analytics are logged only for a potion whose damage value is valid metadata; that
            // damage value indexes the potion info table to get the potion type.
            if ((_playerController.CurrentItem.Item is ItemPotion) &&
                _playerController.CurrentItem.Item.IsValidMetadata(_playerController.CurrentItem.ItemDamage))
            {
                AnalyticsWrapper.LogEventWithParameters("Drink Potion", new Dictionary<string, string>()
                {
                    {
                        "Potion",
                        ItemPotion.ItemPotionInfos[_playerController.CurrentItem.ItemDamage].PotionType
                    }
                });
            }

            // DigFinished is raised with the current time after consuming, the same event that
            // block breaking raises.
            OnDigFinished(Time.time);
        }

        public event Action DigStarted;

        private void OnDigStarted()
        {
            var handler = DigStarted;

            if (handler != null)
            {
                handler();
            }
        }

        public void DigStop()
        {
            // The reset is queued as a critical main-thread task rather than run inline, so
            // _breakTime stays set until the task runs.
            _threadController.AddTask(() =>
            {
                _blockSfxController.DigStop(null);
                _breakTime = 0;
                _view.HideBlockHighlighting();
                _playerController.DigStop();
            }, Priority.MainThread, TaskType.Critical, true);
        }

        public void StartChargingBow()
        {
            // No new charge starts while the bow animation is still playing, which prevents a
            // second StartAiming.
            if (!_playerController.IsAlive || _playerController.IsPlayingBowAnimation)
            {
                return;
            }

            _playerController.BowAnimation();
            _processActionService.HandAction(ActionType.StartAiming);
        }

        public void TryToThrowItem()
        {
            // Throws are rate-limited by Time.time. With the last throw at 12.4, a call at 13.0
            // (gap 0.6) returns, and one at 13.5 is allowed.
            if (!_playerController.IsAlive || Time.time - _timeToThrownItem < FrequencyThrowingItems)
            {
                return;
            }

            if (!_playerController.IsThrowableItemInHand)
            {
                return;
            }

            _threadController.AddTaskToMainThread(() => _audioController.PlayThrowing());
            // The timestamp is taken only after all checks pass, so rejected attempts do not
            // restart the cooldown.
            _timeToThrownItem = Time.time;
            LaunchProjectile(1f);
        }

        public void TryToLaunchArrow()
        {
            // The launch runs on the main thread, while StopAiming is sent at once, so the server
            // may receive it before the arrow is launched locally.
            _threadController.AddTaskToMainThread(() => _playerController.TryToLaunchArrow());
            _processActionService.HandAction(ActionType.StopAiming);
        }

        public ProcessBlockResult TryRemoveBlock(Vector2 fingerPosition, DigEventArgs digEventArgs)
        {
            // Returns early when DigStart never set a break time or DigStop has cleared it.
            if (_breakTime <= 0)
            {
                return ProcessBlockResult.Failed;
            }

            // Whole break periods since the dig began, net of the delay. With _breakTime 0.6,
            // start 10.0 and delay 0.1, a call at 10.6 gives 0.5/0.6 = 0 and fails; a call at 10.8
            // gives 1 and continues.
            var eatCount = (int) ((Time.time - digEventArgs.TimeDigStart - digEventArgs.DigTimeDelay)/
                                  _breakTime);
            if (eatCount <= 0)
            {
                return ProcessBlockResult.Failed;
            }

            // The highlight is hidden and DigFinished raised before the target is checked again,
            // so both happen even when the later checks return Failed.
            _view.HideBlockHighlighting();
            OnDigFinished(Time.time);

            var ray = _playerController.ScreenPointToRay(fingerPosition);
            var interactionLength = _playerController.InteractionLength;
            var blockCoord = _rayBoxCollisionService.Raycast(true, ray, interactionLength);

            // The ray must still hit the exact block recorded by DigStart and lie within reach;
            // moving the aim to another block cancels the break.
            if (!(blockCoord.HasValue && _digStartedBlockPosition.HasValue &&
                  _digStartedBlockPosition == blockCoord && CheckInteractionDistance(blockCoord.Value)))
            {
                return ProcessBlockResult.Failed;
            }

            var point = blockCoord.Value;
            var chunk = _map.GetChunk(point.ToChunkPosition());

            // Other players' rented chunks and the spawn zone refuse breaking with their own
            // results; any other status falls through.
            switch (chunk.RentStatus)
            {
                case ChunkRentStatus.RentedByOtherPlayer:
                    return ProcessBlockResult.RentedChunk;
                case ChunkRentStatus.SpawnZone:
                    return ProcessBlockResult.SpawnZone;
            }

            var blockData = _map.GetBlockData(point.X, point.Y, point.Z);

            var block = _blockSet[blockData.Id];
            // A block that is unknown to the block set or not breakable skips the break, yet the
            // method still returns a success result below.
            if ((block != null) && (block.IsBlockBreakable))
            {
                // This second ray (first argument false) is used only to choose where the particle
                // light level is sampled.
                var secondBlockCoord = _rayBoxCollisionService.Raycast(false, ray, interactionLength);
                block.BreakBlock(_map, _blocksProcessService, point);
                _playerController.DigFinished();

                var particlesLight = 1f;
                if (secondBlockCoord.HasValue)
                {
                    // A transparent block is lit by its own cell, other blocks by the cell the
                    // second ray found; without that hit the light stays at 1.
                    particlesLight =
                        _environmentController.GetBlockIllumination(block.IsTransparent
                            ? point
                            : secondBlockCoord.Value);
                }
                SLogger.Log(SLogger.LogComponents.Blocks,
                            new[]
                            {
                                "DigDirection: " + ray + "; alphaBlockCoord: " + secondBlockCoord +
                                "; particlesLight: " + particlesLight
                            });

                // Particles spawn at the block's Unity position plus its metadata-dependent centre
                // offset, so blocks that do not fill their cell burst from their real centre.
                _blockSfxController.ShowCrashParticles(Vector3i.Map2UnityPosition(point) +
                                                       block.GetCenterOffset(blockData.Metadata, _map, point), block,
                    blockData.Metadata, particlesLight);
            }

            // Breaking in the player's own rented chunk is reported separately from a plain
            // success.
            return chunk.RentStatus == ChunkRentStatus.RentedByCurrentPlayer
                ? ProcessBlockResult.SuccessInMyChunk
                : ProcessBlockResult.Success;
        }

        /// <summary>
        /// Runs the same raycast and reach check as digging, but only maps the hit chunk's rent
        /// status to a result and changes nothing.
        /// </summary>
        public ProcessBlockResult GetChunkRentStatus(Vector2 fingerPosition)
        {
            var interactionLength = _playerController.InteractionLength;
            var ray = _playerController.ScreenPointToRay(fingerPosition);
            var coord = _rayBoxCollisionService.Raycast(true, ray, interactionLength);

            if (!coord.HasValue || !CheckInteractionDistance(coord.Value))
            {
                return ProcessBlockResult.Failed;
            }

            var chunk = _map.GetChunk(coord.Value.ToChunkPosition());

            switch (chunk.RentStatus)
            {
                case ChunkRentStatus.RentedByOtherPlayer:
                    return ProcessBlockResult.RentedChunk;
                case ChunkRentStatus.SpawnZone:
                    return ProcessBlockResult.SpawnZone;
                case ChunkRentStatus.RentedByCurrentPlayer:
                    return ProcessBlockResult.SuccessInMyChunk;
            }

            return ProcessBlockResult.Success;
        }

        public void UpdateBlockSfxMaterial(Material material)
        {
            _blockSfxController.UpdateMaterial(material);
        }


        #endregion

        #region Block highlighting

        /// <summary>
        /// Fired when a player pointed at a new block
        /// </summary>
        public void HighlightBlock(bool state, Vector2 fingerPosition)
        {
            var ray = _playerController.ScreenPointToRay(fingerPosition);
            var interactionLength = _playerController.InteractionLength;

            // Holding a lily pad lets the ray pass through grass, but not while the head is
            // underwater.
            var ignoreGrass = _playerController.CurrentItem != null &&
                              _playerController.CurrentItem.Item.Id == LilyPadId;

            var mCHit = _rayBoxCollisionService.Raycast(true, ray, interactionLength,
                ignoreGrass && !_playerController.IsHeadInWater);
            bool isNewBlock = false;
            if (mCHit.HasValue && CheckInteractionDistance(mCHit.Value))
            {
                var blockData = _map.GetBlockData(mCHit.Value.X, mCHit.Value.Y,
                    mCHit.Value.Z);
                var block = _map.GetBlock(blockData.Id);
                if (block != null)
                {
                    var aabb = block.GetCollisionBoundingBox(blockData, mCHit.Value, _map);
                    // Only a visible target that the player can interact with becomes the current
                    // block; the previous current block moves into _lastBlockPosition.
                    if (state && _playerController.CanInteractWithBlock(aabb))
                    {
                        _view.HighlightBlock(mCHit.Value, 1f, false);
                        _lastBlockPosition = _currentBlockPosition;
                        _currentBlockPosition = mCHit.Value;

                        isNewBlock = true;
                    }
                }
            }
            else
            {
                // When nothing is in reach, the current block falls back to the previous one and
                // any running dig is stopped.
                _currentBlockPosition = _lastBlockPosition;
                DigStop();
            }

            // A target that exists but fails the state or interaction check also clears the
            // highlight, but unlike a miss it does not stop digging.
            if (!isNewBlock)
            {
                _view.HideBlockHighlighting();
            }

            if (_eatTime > 0f)
            {
                return;
            }

            // The argument is false only when a valid target is the same block as before; a change
            // of target, a miss or a rejected block all pass true.
            OnSelected((_lastBlockPosition != _currentBlockPosition) || !isNewBlock);
        }

        public event Action<bool> Selected;

        private void OnSelected(bool isNewBlock)
        {
            var handler = Selected;

            if (handler != null)
            {
                handler(isNewBlock);
            }
        }

        #endregion

        #region Placing blocks

        public ProcessBlockResult Build(Vector2 fingerPosition)
        {
            var ray = _playerController.ScreenPointToRay(fingerPosition);
            var interactionLength = _playerController.InteractionLength;

            // The build animation plays before any check, so it runs even when Build fails.
            _playerController.BuildAnimation(true);

            // Tapping an interactive or openable block takes priority over placing; if that action
            // succeeds, Build returns Failed so the held item is not used as well.
            var actionResult = PerformActionOnBlock(ray, interactionLength);
            if (actionResult == ProcessUseBlockResult.RentChunk)
            {
                return ProcessBlockResult.RentedChunk;
            }
            if (actionResult == ProcessUseBlockResult.Success)
            {
                return ProcessBlockResult.Failed;
            }

            // With no item or a free hand there is nothing to place, and the tap counts as a
            // success.
            if (!((_playerController.CurrentItem != null) && (!_playerController.IsFreeHand)))
            {
                return ProcessBlockResult.Success;
            }

            // With an empty bucket or a lily pad the rays ignore liquids, so liquid surfaces can
            // be targeted.
            var ignoreLiquids = _playerController.CurrentItem.Item.Id == EmptyBucketId ||
                                _playerController.CurrentItem.Item.Id == LilyPadId;
            // The ray with false gives the placement cell and the ray with true gives the block
            // that was hit; both must exist.
            var surfaceBlockCoordinates = _rayBoxCollisionService.Raycast(false, ray, interactionLength, ignoreLiquids);
            var groundBlockCoordinates = _rayBoxCollisionService.Raycast(true, ray, interactionLength, ignoreLiquids);

            if (!surfaceBlockCoordinates.HasValue || !groundBlockCoordinates.HasValue)
            {
                return ProcessBlockResult.Failed;
            }

            var hitSide = _rayBoxCollisionService.GetBlockSide(ray, interactionLength);

            var blockCoordinates = surfaceBlockCoordinates.Value;
            var groundBlockCoord = groundBlockCoordinates.Value;
            var buildingBlock = _blockSet[_playerController.CurrentItem.Item.BlockId];
            var hitBlock = _map.GetBlock(groundBlockCoord.X, groundBlockCoord.Y, groundBlockCoord.Z);
            var hitBlockData = _map.GetBlockData(groundBlockCoord);

            if (hitBlock == null)
            {
                return ProcessBlockResult.Failed;
            }
            var aabb = hitBlock.GetCollisionBoundingBox(hitBlockData, groundBlockCoord, _map);
            if (!_playerController.CanInteractWithBlock(aabb))
            {
                return ProcessBlockResult.Failed;
            }

            // A replaceable hit block, apart from the listed grass and item pairing and the listed
            // id and metadata cases, or a liquid-replaceable block with one of the two listed item
            // ids, is placed into directly, not next to.
            if ( (hitBlock.Material.Replaceable &&
              (!((hitBlock.Id == (byte)BlockIdEnum.Grass) && (_playerController.CurrentItem.Item.Id == 351))) &&
              ((hitBlockData.Id != 78) ||
               ((hitBlockData.Metadata != 7) && (buildingBlock != null) && (buildingBlock.Id == 78)) ||
               (hitBlockData.Metadata == 0))) ||
             (hitBlock.Material.ReplaceableByLiquid &&
              ((_playerController.CurrentItem.Item.Id == 326) || (_playerController.CurrentItem.Item.Id == 327))))
            {
                // When the hit block is replaced, it becomes the placement cell, the block below
                // it becomes the support, and the side is forced to Top.
                blockCoordinates = groundBlockCoord;
                groundBlockCoord += Vector3i.Down;
                hitSide = CardinalDirections.Top;
            }

            // Placement at or above the chunk height is refused, as is a cell outside reach; the
            // reach check uses the final placement cell.
            if ((blockCoordinates.Y >= Chunk.SIZE_Y || !CheckInteractionDistance(blockCoordinates)))
            {
                return ProcessBlockResult.Failed;
            }

            var chunk = _map.GetChunk(blockCoordinates.ToChunkPosition());
            // The spawn check comes before the rent check, and block items get their own result.
            if (chunk.IsSpawnChunk)
            {
                return _playerController.CurrentItem.Item.IsBlock
                    ? ProcessBlockResult.SpawnZoneWithBlock
                    : ProcessBlockResult.SpawnZone;
            }
            if (chunk.RentStatus == ChunkRentStatus.RentedByOtherPlayer)
            {
                return ProcessBlockResult.RentedChunk;
            }

            // UseItem decides what placing or using the item does; its false result ends Build
            // with Failed, and the usage effect plays at the support block only on success.
            if (_playerController.CurrentItem.UseItem(buildingBlock, hitSide, groundBlockCoord, blockCoordinates, _map,
                _blockDataFactory, _playerController,
                _blocksProcessService, _blockSet))
            {
                _blockSfxController.DisplayItemUsageEffect(_playerController.CurrentItem,
                    groundBlockCoord.Map2UnityPosition());
            }
            else
            {
                return ProcessBlockResult.Failed;
            }

            // Only the rent status of the placement chunk decides between the two success results.
            return chunk.RentStatus == ChunkRentStatus.RentedByCurrentPlayer
                ? ProcessBlockResult.SuccessInMyChunk
                : ProcessBlockResult.Success;
        }

        public event Action<float> DigFinished;

        protected virtual void OnDigFinished(float elapsedTime)
        {
            DigFinished?.Invoke(elapsedTime);
        }

        private ProcessUseBlockResult PerformActionOnBlock(Ray worldRay, float interactionLength)
        {
            var result = false;
            // Unlike the placement rays, this raycast passes no liquid flag, so it can hit a
            // different block than the ones Build uses later.
            var pointedBlockCoord = _rayBoxCollisionService.Raycast(true, worldRay, interactionLength);
            if (pointedBlockCoord.HasValue && CheckInteractionDistance(pointedBlockCoord.Value))
            {
                var chunk = _map.GetChunk(pointedBlockCoord.Value.ToChunkPosition());
                var localPosition = pointedBlockCoord.Value.ToLocalPosition();
                // The block is read through its chunk using local coordinates, not through the
                // map's world lookup.
                var blockData = chunk.GetBlockData(localPosition.X, localPosition.Y,
                    localPosition.Z);
                var block = _blockSet[blockData.Id];
                if (block != null)
                {
                    var aabb = block.GetCollisionBoundingBox(blockData, pointedBlockCoord.Value, _map);
                    // Activation needs the block's box to be clear of the player's own box, and
                    // the block to be within the interaction box.
                    if (!_playerController.BoundingBoxIntersectWith(aabb) &&
                        _playerController.CanInteractWithBlock(aabb))
                    {
                        if (block.IsInteractive)
                        {
                            if (blockData.IsDoor)
                            {
                                // The bit with value 4 in the door data picks the open sound;
                                // otherwise the close sound plays. The sound plays before
                                // activation and whether or not activation returns a position.
                                if ((blockData.Data & 4) > 0)
                                {
                                    _audioController.PlayDoorOpen();
                                }
                                else
                                {
                                    _audioController.PlayDoorClose();
                                }
                            }
                            var result2 = block.OnBlockActivated(_map, _blocksProcessService,
                                pointedBlockCoord.Value, blockData);
                            // Activation counts as successful only when OnBlockActivated returns a
                            // position, and that returned position, not the tapped one, is what is
                            // sent.
                            result = result2.HasValue;
                            if (result)
                            {
                                _processActionService.UseBlockAction(result2.Value.ToLocalPosition(),
                                    result2.Value.ToChunkPosition());
                            }
                        }
                        else if (block.CanBeOpen)
                        {
                            result = true;
                            OnOpenEntity(block, pointedBlockCoord.Value);
                        }
                    }
                }
            }
            // This method itself returns only Success or Failed.
            return result
                ? ProcessUseBlockResult.Success
                : ProcessUseBlockResult.Failed;
        }

        public event Action<Block, Vector3i> OpenEntity;

        private void OnOpenEntity(Block block, Vector3i position)
        {
            if (OpenEntity != null)
            {
                OpenEntity(block, position);
            }
        }

        #endregion


        public IList<IReleasable> Release()
        {
            _playerController.HitTargetBlock -= PlayerControllerOnHitTargetBlock;
            _playerController.HealthChanged -= PlayerControllerOnHealthChanged;
            _playerController.ShootWithBow -= PlayerControllerOnShootWithBow;

            // The action service is nulled after unsubscribing, so calls that send actions need a
            // live instance; the method returns null instead of a list of further releasables.
            _processActionService = null;
            return null;
        }
        #endregion
    }
}
