using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Enums.LangResources;
using Planet.Model.Map;
using Planet.Tools.Map;
using protocol;
using UnityEngine;

namespace Planet.Model.Tutorial
{
    /// <summary>
    /// Climb to the portal the tutorial builds and step into it: reached when the player's feet or
    /// head are in a portal block.
    /// </summary>
    public class FinishTutorialGoal : TutorialGoal
    {
        /// <summary>
        /// The block the tutorial's portal opening is made of.
        /// </summary>
        public const int PortalBlockId = 90;

        private readonly IMap _map;
        private readonly IPlayerController _playerController;

        public FinishTutorialGoal(IPlayerController playerController, IMap map)
            : base(TutorialGoalType.Finish, LangTable.Get("Finish", "Tutorial"))
        {
            _playerController = playerController;
            _map = map;
        }

        public override void Unsubscribe()
        {
            _playerController.TransformChanged -= PlayerControllerOnTransformChanged;
        }

        protected override void Subscribe()
        {
            _playerController.TransformChanged += PlayerControllerOnTransformChanged;
        }

        private bool IsPortal(int x, int y, int z)
        {
            Map.Block.Block block = _map.GetBlock(x, y, z);
            return block != null && block.Id == PortalBlockId;
        }

        private void PlayerControllerOnTransformChanged(Vector3 at, float yaw, float pitch, long movedAtTime,
            bool changedBlock, bool? isLanding, pMovementType? movementType)
        {
            int x = Mathf.FloorToInt(at.x);
            int y = Mathf.FloorToInt(at.y);
            int z = Mathf.FloorToInt(at.z);

            if (IsPortal(x, y, z) || IsPortal(x, y + 1, z))
            {
                Complete();
            }
        }
    }
}
