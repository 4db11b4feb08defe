/*
 * Completes the walking goal once the player's horizontal distance from the first position
 * reported after subscribing reaches RequiredDistance blocks.
 */
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Enums.LangResources;
using protocol;
using UnityEngine;

namespace Planet.Model.Tutorial
{
    /// <summary>
    /// Walk: reached once the player stands RequiredDistance blocks (on the ground plane) from
    /// where the goal started.
    /// </summary>
    public class MovementTutorialGoal : TutorialGoal
    {
        public const float RequiredDistance = 5f;

        private readonly IPlayerController _playerController;
        private Vector3? _startPosition;

        public MovementTutorialGoal(IPlayerController playerController)
            : base(TutorialGoalType.Movement, LangTable.Get("Movement", "Tutorial"))
        {
            _playerController = playerController;
        }

        public override void Unsubscribe()
        {
            _playerController.TransformChanged -= PlayerControllerOnTransformChanged;
        }

        protected override void Subscribe()
        {
            // Cleared on each subscribe so the start point comes from the next transform event,
            // not from an earlier run.
            _startPosition = null;
            _playerController.TransformChanged += PlayerControllerOnTransformChanged;
        }

        private void PlayerControllerOnTransformChanged(Vector3 at, float yaw, float pitch, long movedAtTime,
            bool changedBlock, bool? isLanding, pMovementType? movementType)
        {
            if (_startPosition == null)
            {
                // The first event only records the start and cannot complete the goal.
                _startPosition = at;
                return;
            }

            Vector3 shift = at - _startPosition.Value;
            // Height is dropped, so jumping or falling does not count: a shift of 3 along x and 4
            // along z gives 5 and completes, while 10 straight up gives 0.
            shift.y = 0;
            if (shift.magnitude >= RequiredDistance)
            {
                Complete();
            }
        }
    }
}
