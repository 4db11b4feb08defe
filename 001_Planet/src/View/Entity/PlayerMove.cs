/*
 * Drives a local player's movement each game tick and reports it. TimeControllerOnTick first calls
 * CheckPositionChange, then applies jump, fly-down and heading input to the player's Motion, and
 * raises MoveEntity with the resulting motion. CheckPositionChange compares feet position, yaw and
 * landing state with the last values sent, classifies the movement and raises TransformChanged,
 * rate-limited by tick time. A per-frame Update handler separately turns the body toward the
 * camera while strafing. Nothing runs until Initialize supplies the head, camera and body
 * transforms, and Remove detaches both handlers.
 */
using System;
using Planet.Controller;
using Planet.Model.Entity;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Tools.Map;
using Uniject;
using Uniject.Impl;
using UnityEngine;
using protocol;

namespace Planet.View.Entity
{
    public class PlayerMove : IPlayerMove
    {
        /// <summary>
        /// Subscribes to both the per-frame update and the game tick at once, so Remove must be
        /// called to detach them.
        /// </summary>
        public PlayerMove(IPlayer player, ITimeController timeController, IUnityEventService unityEventService)
        {
            _player = player;
            _timeController = timeController;

            _unityEventService = unityEventService;
            _unityEventService.Update += UnityEventServiceOnUpdate;

            _timeController.Tick += TimeControllerOnTick;
        }

        /// <summary>
        /// _lastSentPosition is the bottom-centre of the bounding box, so half the player height is
        /// added to reach its middle.
        /// </summary>
        public Vector3 LastCenterPosition { get { return _lastSentPosition + new Vector3(0, _player.Height * 0.5f, 0); } }

        /// <summary>
        /// Runs per frame, not per tick, so it uses Time.deltaTime. It only acts when the body and
        /// camera are separate transforms.
        /// </summary>
        private void UnityEventServiceOnUpdate()
        {
            if (_body != null && _camera != null && _body.Transform != _camera.Transform)
            {
                if (MathU.Abs(_player.MoveStrafing) >= 0.01f)
                {
                    // With BodyTurnTime 0.25 s, after 0.125 s of strafing t is 0.5.
                    // Quaternion.Lerp clamps t to 1, so the body reaches the camera's facing after
                    // a quarter second. AngleAxis then keeps only the yaw so the body never tilts.
                    var slerpedQ = Quaternion.Lerp(_body.Rotation, _camera.Rotation, _turnBodyTime / BodyTurnTime);
                    _body.Rotation = Quaternion.AngleAxis(slerpedQ.eulerAngles.y, Vector3.up);
                    _turnBodyTime += Time.deltaTime;
                }
                else
                {
                    // Resetting here makes the next strafe start its turn from the body's current
                    // rotation again.
                    _turnBodyTime = 0;
                }
            }
        }

        /// <summary>
        /// Resets the sent-state baselines to zero, so the first check after Initialize always
        /// differs and sends a move.
        /// </summary>
        public void Initialize(ITransform head, ITransform camera, ITransform body)
        {
            _head = head;
            _camera = camera;
            _body = body;

            _lastMoveTime = 0;
            _lastSentPosition = Vector3.zero;
            _lastHeadPosition = Vector3i.Zero;
            _restoreSpeedTimeout = 0;

            _isInitialized = true;
        }

        public void Remove()
        {
            _isInitialized = false;

            _timeController.Tick -= TimeControllerOnTick;
            _unityEventService.Update -= UnityEventServiceOnUpdate;
        }

        /// <summary>
        /// isChangedBlock forces a send even when nothing moved.
        /// </summary>
        public void CheckPositionChange(bool isChangedBlock = false)
        {
            if (!_isInitialized)
            {
                return;
            }

            // Uses the box's horizontal centre at its lowest point, i.e. the feet position that
            // gets sent.
            var newPosition = new Vector3(_player.BoundingBox.Center.x, _player.BoundingBox.MinY, _player.BoundingBox.Center.z);
            var newRotationY = _player.GetCurrentRotationY();
            var newRotationX = _player.GetCurrentRotationX();

            _isLanding = _player.IsGrounded && (!_isGrounded || _isLanding);
            _isGrounded = _player.IsGrounded;

            if (!_lastSentPosition.EqualTo(newPosition) ||
                MathU.Abs(newRotationY - _lastSentRotationY) >= 0.01f ||
                _isLanding ||
                isChangedBlock)
            {
                // Step sounds are checked on every change, before the rate limit, so they do not
                // depend on how often moves are sent.
                CheckPlayStepSound();

                // Throttles sends to MinTimeBetweenMoveActionMilliseconds. Skipped changes are
                // picked up by the next tick, since the last-sent values are left untouched.
                if (!CheckMoveEventPeriod())
                {
                    return;
                }

                if (_isLanding)
                {
                    _sendingJumpMovement = false;
                }

                // The first matching case wins: sneaking, then liquid, then a rise, then any
                // horizontal or vertical change. Otherwise the type stays NONE.
                pMovementType?  currentMovementType = pMovementType.NONE;
                
                if (_player.IsSneaking) 
                {
                    currentMovementType = pMovementType.SNEAKING;
                }
                else if (_player.IsInWater || _player.IsInLava)
                {
                    currentMovementType = pMovementType.SWIMMING;
                }
                else if(_lastSentPosition.y + 0.05f < newPosition.y && !_player.IsOnLadderOrOnVines && !_sendingJumpMovement) 
                {
                    if (_player.GetBlockStandingOn().Id == 44 ||
                        _player.GetBlockStandingOn().Id == 126)
                    { 
                        currentMovementType = pMovementType.WALKING;
                    }
                    else
                    {
                        currentMovementType = pMovementType.JUMPING;
                        _sendingJumpMovement = true;
                    }
                }
                else if (!_lastSentPosition.EqualTo(newPosition))
                {
                    if (_player.IsGrounded || _player.IsOnLadderOrOnVines)
                    {
                        currentMovementType = pMovementType.WALKING;
                    }
                }

                // Any movement type other than NONE or JUMPING ends the jump report, so the next rise
                // can again be sent as JUMPING.
                if (currentMovementType != pMovementType.NONE || currentMovementType == null)
                {
                    if (currentMovementType != pMovementType.JUMPING || currentMovementType == null)
                    {
                        _sendingJumpMovement = false;
                    }
                }

                // Returning here before the last-sent values are updated means the same change is
                // sent again once the player's chunk is present.
                if (!_player.Map.IsChunkPresent(_player.ChunkPosition))
                {
                    return;
                }

                _lastSentRotationY = newRotationY;
                _lastSentPosition = newPosition;

                // The head's block cell is tracked separately, so the event can say whether the
                // head entered a new block.
                var newHeadPosition = Vector3i.Unity2MapPosition(_head.Position);
                var isBlockChanged = _lastHeadPosition != newHeadPosition || isChangedBlock;
                _lastHeadPosition = newHeadPosition;

                // Keeps the sent feet height between 0 and the chunk height minus the player
                // height, so the top of the box stays just below the world ceiling.
                newPosition.Set(newPosition.x, MathU.Clamp(newPosition.y, 0, Chunk.SIZE_Y - _player.Height - 0.001f), newPosition.z);
                // Converts ticks to milliseconds at 50 per tick, the same scale
                // CheckMoveEventPeriod compares against.
                _lastMoveTime = _timeController.Ticks * 50L;

                // Landing is sent as true or null, never false.
                bool? isLanding = null;

                if(_isLanding)
                {
                    isLanding = true;
                }

                OnTransformChanged(newPosition, newRotationY, newRotationX, _lastMoveTime, isBlockChanged, isLanding, currentMovementType);
                _isLanding = false;
            }
        }

        public event Action Jumped;
        public event Action<BlockData> PlayStepSound;
        public event Action<float, float, float> MoveEntity;
        public event Action<Vector3, float, float, long, bool, bool?, pMovementType?> TransformChanged;

        /// <summary>
        /// Starts the speed-restore countdown measured in ticks from the moment of damage.
        /// </summary>
        public void PlayerOnEntityDamaged()
        {
            _restoreSpeedTimeout = RestoreSpeedTimeout;
            _startDamageTime = _timeController.Ticks;
        }

        private void TimeControllerOnTick()
        {
            if (!_player.Enabled || !_isInitialized)
            {
                return;
            }

            // Runs before this tick's motion changes, so it reports the position reached by the
            // previous tick.
            CheckPositionChange();

            if (_jumpTicks > 0)
            {
                _jumpTicks--;
            }

            // Components below 0.005 are snapped to zero so decaying motion stops instead of
            // shrinking forever.
            var newX = MathU.Abs(_player.Motion.x) < 0.005f ? 0 : _player.Motion.x;
            var newY = MathU.Abs(_player.Motion.y) < 0.005f ? 0 : _player.Motion.y;
            var newZ = MathU.Abs(_player.Motion.z) < 0.005f ? 0 : _player.Motion.z;
            _player.Motion = new Vector3(newX, newY, newZ);

            if (_player.IsJumping)
            {
                if (!_player.IsInWater && !_player.IsInLava)
                {
                    // On land a jump needs ground contact and an expired cooldown. In flight (no
                    // gravity), holding jump re-applies the upward velocity every tick, and Jumped
                    // is raised only for real ground jumps.
                    var needJump = _player.IsGrounded && _jumpTicks == 0;

                    if (needJump || !_player.IsGravity)
                    {
                        if (needJump && _player.IsGravity)
                        {
                            OnJumped();
                        }

                        Jump();

                        _jumpTicks = 10;
                    }
                }
                else
                {
                    // In water or lava, holding jump adds 0.04 upward each tick instead of a
                    // single impulse.
                    _player.Motion = new Vector3(_player.Motion.x, _player.Motion.y + 0.04f, _player.Motion.z);
                }
            }
            else
            {
                _jumpTicks = 0;
            }

            // Move-down is cleared whenever gravity is on, so it only applies in flight.
            if (_player.IsGravity)
            {
                _player.IsMoveDown = false;
            }

            if (_player.IsMoveDown && !_player.IsGravity && !_player.IsInLava && !_player.IsInWater)
            {
                // Flying down uses the same speed as a jump, in the opposite direction.
                _player.Motion = new Vector3(_player.Motion.x, - _player.JumpVelocity * Planet.Model.Entity.Player.MaxWalkSpeedMultiplier, _player.Motion.z);
            }

            MoveEntityWithHeading(_player.MoveStrafing, _player.MoveForward);

            if (_player.CurrentAttackTicks > 0)
            {
                _player.CurrentAttackTicks--;
            }

            // After a 20-tick delay, the multiplier is set to BaseSpeedMultiplier plus the elapsed
            // fraction of RestoreSpeedTimeout times RemainderSpeedMultiplier, clamped to 0..1.
            // Each call uses up one of the 80 counted ticks.
            if (_restoreSpeedTimeout > 0 && _timeController.Ticks > _startDamageTime + TimeoutToIncreaseSpeed)
            {
                _restoreSpeedTimeout--;

                _player.SpeedMultiplier = MathU.Clamp01(BaseSpeedMultiplier + ((_timeController.Ticks - _startDamageTime - TimeoutToIncreaseSpeed) / (float)RestoreSpeedTimeout) * RemainderSpeedMultiplier);
            }
        }

        /// <summary>
        /// Liquid and land use separate physics. Both add input via MoveFlying, raise MoveEntity,
        /// and then damp and apply gravity for the next tick.
        /// </summary>
        private void MoveEntityWithHeading(float strafe, float forward)
        {
            var inWater = _player.IsInWater;
            if (inWater || _player.IsInLava)
            {
                if (inWater)
                {
                    _player.FallDistance = 0;
                }

                var prevPosY = _player.Position.y;
                var desiredSpeed = 0.02F;
                MoveFlying(strafe, forward, desiredSpeed);
                OnMoveEntity(_player.Motion.x, _player.Motion.y, _player.Motion.z);
                // Liquid drag: motion is kept at 80% per tick in water and 50% in lava.
                _player.Motion = _player.Motion * (inWater ? 0.8f : 0.5f); //inWater 0.8 : 0.5
                if (_player.IsGravity || _player.IsMoveDown)
                {
                    _player.Motion -= new Vector3(0, 0.02f, 0);
                }

                if (_player.IsCollidedHorizontally)
                {
                    // The 0.6 rise is reduced by any height gained during the move. If the raised
                    // box overlaps no solid box and no liquid, a 0.3 upward push lets the player
                    // climb out at an edge.
                    if (IsOffsetPositionInLiquid(_player.Motion.x, _player.Motion.y + 0.6f - _player.Position.y + prevPosY, _player.Motion.z))
                    {
                        _player.Motion = new Vector3(_player.Motion.x, 0.3f, _player.Motion.z);
                    }
                }
            }
            else
            {
                var unityBlockBelow = GetSlipperiness();
                // 0.16277136 is the default slipperiness 0.546 cubed, so normal ground gives a
                // factor of about 1. For a block slipperiness of 1, 0.91 cubed is 0.754, giving
                // about 0.216, so slippery ground adds less push per tick.
                var landMovementFactor = 0.16277136f / (unityBlockBelow * unityBlockBelow * unityBlockBelow);
                var desiredSpeed = _player.LandMovementFactor * landMovementFactor; 
                MoveFlying(strafe, forward, desiredSpeed);

                // Read again after the input step, to get the friction applied to the motion that
                // is sent.
                unityBlockBelow = GetSlipperiness();

                var onLadder = _player.IsOnLadderOrOnVines;

                if (onLadder)
                {
                    //setting limits
                    var x = MathU.Clamp(_player.Motion.x, -0.15f, 0.15f);
                    // On a ladder or vines, horizontal motion is capped at 0.15, falling is capped
                    // at 0.15 per tick, and sneaking cancels any descent.
                    var z = MathU.Clamp(_player.Motion.z, -0.15f, 0.15f);
                    var y = _player.Motion.y;
                    _player.FallDistance = 0;

                    if (_player.Motion.y < -0.15f)
                    {
                        y = -0.15f;
                    }

                    if (_player.IsSneaking)
                    {
                        if (_player.Motion.y < 0)
                        {
                            y = 0;
                        }
                    }

                    if (!_player.IsGrounded)
                    {
                        x *= 0.5f;
                        z *= 0.5f;
                    }
                    _player.Motion = new Vector3 (x, y, z);
                }

                OnMoveEntity(_player.Motion.x, _player.Motion.y, _player.Motion.z);

                if (_player.IsCollidedHorizontally && onLadder)
                {
                    // Pushing into a wall while on a ladder or vines climbs at 0.2 per tick.
                    _player.Motion = new Vector3(_player.Motion.x, 0.2f, _player.Motion.z);
                }

                if (_player.IsGravity)
                {
                    _player.Motion -= new Vector3(0, 0.08f, 0);
                }

                if (MathU.Approximately(strafe, 0, 0.000001f) &&
                    MathU.Approximately(forward, 0, 0.000001f) &&
                    !_player.IsGravity)
                {
                    // In flight with no input, zero friction stops all motion at once.
                    unityBlockBelow = 0;
                }

                // Horizontal motion is scaled by friction, e.g. 1.0 becomes 0.546 on default
                // ground. Vertical motion keeps 98% under gravity, or uses the same friction in
                // flight.
                _player.Motion = new Vector3(
                    _player.Motion.x * unityBlockBelow,
                    _player.Motion.y * (!_player.IsGravity ? unityBlockBelow : 0.98f),
                    _player.Motion.z * unityBlockBelow);
            }
        }

        /// <summary>
        /// Airborne players always get the default. Grounded players use the block one cell below
        /// the box's lowest point, at the player's x and z, and fall back to the default when there
        /// is no block.
        /// </summary>
        private float GetSlipperiness()
        {
            const float DefaultSlipperiness = 0.546f;
            var slipperiness = DefaultSlipperiness;
            if (_player.IsGrounded)
            {
                slipperiness = DefaultSlipperiness;

                var block = _player.Map.GetBlock(MathU.FastFloor(_player.Position.x),
                    MathU.FastFloor(_player.BoundingBox.MinY) - 1,
                    MathU.FastFloor(_player.Position.z));

                if (block != null)
                {
                    slipperiness = block.Slipperiness * 0.91f;
                }
            }

            return slipperiness;
        }

        /// <summary>
        /// Input is scaled so its length is at most speed; inputs below a length of 0.01 are
        /// ignored. For example, strafe 1 and forward 1 give a length of 1.414, so each becomes
        /// speed/1.414.
        /// </summary>
        private void MoveFlying(float strafe, float forward, float speed)
        {
            var dist = strafe * strafe + forward * forward;

            if (dist >= 0.0001F)
            {
                dist = MathU.Sqrt(dist);

                if (dist < 1.0F)
                {
                    dist = 1.0F;
                }

                dist = speed / dist;
                strafe = strafe * dist;
                forward = forward * dist;

                if (_player.IsGravity) //land mode
                {
                    // 0.01745329 converts the camera yaw from degrees to radians. At yaw 0,
                    // forward input pushes along -x and strafe along +z, matching the unrotated
                    // vector in the flight branch.
                    var yawInRad = 0.01745329f * _camera.Rotation.eulerAngles.y;
                    var sinYaw = MathU.Sin(yawInRad);
                    var cosYaw = MathU.Cos(yawInRad);
                    _player.Motion += new Vector3(strafe * sinYaw - forward * cosYaw, 0, forward * sinYaw + strafe * cosYaw);
                }
                else //flying mode
                {
                    var addSpeed = new Vector3(-forward, 0, strafe);
                    // HorizontalMovementMode uses only the camera yaw. Otherwise the full camera
                    // rotation is used, so looking up while moving forward also climbs.
                    var rotation = _player.HorizontalMovementMode ? Quaternion.Euler(0, _camera.Rotation.eulerAngles.y, 0) : _camera.Rotation;
                    _player.Motion += rotation * addSpeed;
                }
            }
        }

        private void CheckPlayStepSound()
        {
            if (_player.IsSneaking || !_player.IsGrounded)
            {
                return;
            }

            // Squared-speed thresholds: 0.01 (speed 0.1) normally, 0.001 in water, 0.008 while
            // pulling a bow. && binds before ||, so each lower threshold applies only with its own
            // condition.
            var canPlayStepSound = _player.Motion.sqrMagnitude > 0.01f || 
                                   _player.IsInWater && _player.Motion.sqrMagnitude > 0.001f ||
                                   _player.IsBowPulling && _player.Motion.sqrMagnitude > 0.008f;

            if (canPlayStepSound)
            {
                if (!_player.IsGravity)
                {
                    return;
                }

                // Measured in wall-clock DateTime ticks, not game ticks.
                var needPlayStepSound = DateTime.Now.Ticks - _lastPlayStepSoundTick >= MinDelayBetweenStepSound;
                if (needPlayStepSound)
                {
                    var blockData = _player.GetBlockStandingOn();
                    if (_player.IsInWater)
                    {
                        // In water the sound comes from the block at the player's position rather
                        // than the block underfoot.
                        blockData = _player.Map.GetBlockData((Vector3i)_player.Position);
                    }

                    // Stub or empty blocks produce no sound and do not reset the timer, so the
                    // next qualifying check tries again.
                    if (blockData.IsStub || blockData.IsEmpty)
                    {
                        return;
                    }

                    OnPlayStepSound(blockData);
                    _lastPlayStepSoundTick = DateTime.Now.Ticks;
                }
            }
        }

        /// <summary>
        /// Returns true only when the shifted box overlaps no block bounding box and touches no
        /// liquid.
        /// </summary>
        private bool IsOffsetPositionInLiquid(float x, float y, float z)
        {
            var aabb = _player.BoundingBox.GetOffsetBoundingBox(x, y, z);
            var blocksAABB = _player.Map.GetCollidingBoundingBoxes(aabb);
            return blocksAABB.Count == 0 && !_player.Map.IsAnyLiquid(aabb);
        }

        private bool CheckMoveEventPeriod()
        {
            return _timeController.Ticks * 50L - _lastMoveTime >= _player.MinTimeBetweenMoveActionMilliseconds;
        }

        private void Jump()
        {
            // Clearing this lets the rise caused by this jump be reported as JUMPING.
            _sendingJumpMovement = false;
            _player.Motion = new Vector3(_player.Motion.x, _player.JumpVelocity * Planet.Model.Entity.Player.MaxWalkSpeedMultiplier, _player.Motion.z);
        }

        private void OnJumped()
        {
            var handler = Jumped;
            if (handler != null) handler();
        }

        private void OnPlayStepSound(BlockData blockData)
        {
            var handler = PlayStepSound;
            if (handler != null) handler(blockData);
        }

        private void OnMoveEntity(float x, float y, float z)
        {
            var handler = MoveEntity;
            if (handler != null) handler(x, y, z);
        }

        /// <summary>
        /// Arguments are the feet position, yaw, pitch, move time in milliseconds, whether the head
        /// entered a new block, landing (true or null) and the movement type.
        /// </summary>
        private void OnTransformChanged(Vector3 at, float yaw, float pitch, long movedAtTime, bool changedBlock, bool? isLanding, pMovementType? movementType)
        {
            var handler = TransformChanged;
            if (handler != null) handler(at, yaw, pitch, movedAtTime, changedBlock, isLanding, movementType);
        }

        private const float BaseSpeedMultiplier = 1f;
        private const int RestoreSpeedTimeout = 80; // 4 secs
        private const int TimeoutToIncreaseSpeed = 20; // 1 sec
        private const float BodyTurnTime = 0.25f;

        /// <summary>
        /// With a remainder of 0, the restored multiplier equals BaseSpeedMultiplier for the whole
        /// countdown.
        /// </summary>
        private const float RemainderSpeedMultiplier = 0f; 

        /// <summary>
        /// In DateTime ticks of 100 ns, this is 0.25 s between step sounds.
        /// </summary>
        private const long MinDelayBetweenStepSound = 2500000;

        private readonly IPlayer _player;
        private readonly ITimeController _timeController;
        private ITransform _head;
        private ITransform _camera;
        private ITransform _body;
        /// <summary>
        /// Ticks left before another grounded jump is allowed.
        /// </summary>
        private int _jumpTicks;
        /// <summary>
        /// Seconds spent turning the body during the current strafe.
        /// </summary>
        private float _turnBodyTime;
        private float _lastSentRotationY;
        private readonly IUnityEventService _unityEventService;
        /// <summary>
        /// Block cell of the head at the last sent move.
        /// </summary>
        private Vector3i _lastHeadPosition;
        private Vector3 _lastSentPosition;
        private bool _isGrounded;
        private bool _isLanding;
        private bool _sendingJumpMovement;
        private long _restoreSpeedTimeout;
        /// <summary>
        /// Tick time of the last sent move, in milliseconds.
        /// </summary>
        private long _lastMoveTime;
        private long _lastPlayStepSoundTick;
        /// <summary>
        /// Game tick at which damage was last taken.
        /// </summary>
        private long _startDamageTime;
        /// <summary>
        /// Gates both CheckPositionChange and the tick handler, so no movement is processed before
        /// Initialize or after Remove.
        /// </summary>
        private bool _isInitialized;
    }
}
