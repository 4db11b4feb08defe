/*
 * Completes the mine-and-pickup goal when the player's main inventory holds at least Count items
 * of ItemId, counted again on each inventory update from the server.
 */
using System.Collections.Generic;
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Enums.LangResources;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Tutorial
{
    /// <summary>
    /// Mine and pick up: reached once the player carries Count items of the goal's id, checked
    /// on every inventory update from the server.
    /// </summary>
    public class PickupTutorialGoal : TutorialGoal
    {
        private readonly IPlayerController _playerController;
        private readonly IProcessEventService _processEventService;

        public PickupTutorialGoal(IProcessEventService processEventService, IPlayerController playerController, int itemId, int count)
            : base(TutorialGoalType.Mine, LangTable.Get("Mine", "Tutorial"))
        {
            _processEventService = processEventService;
            _playerController = playerController;
            ItemId = itemId;
            Count = count;
        }

        /// <summary>
        /// The number to reach; a Count of 0 or less makes the first inventory update complete the
        /// goal.
        /// </summary>
        public int Count { get; private set; }

        public int ItemId { get; private set; }

        public override void Unsubscribe()
        {
            _processEventService.InventoryUpdated -= ProcessEventServiceOnInventoryUpdated;
        }

        protected override void Subscribe()
        {
            _processEventService.InventoryUpdated += ProcessEventServiceOnInventoryUpdated;
        }

        private void ProcessEventServiceOnInventoryUpdated(List<int> slots, List<pItemStack> itemStacks, bool hotbar)
        {
            // The update's own slots and stacks are not read; the whole main inventory is counted
            // instead, so items carried before the goal started count too.
            if (InventoryCount.Of(_playerController, ItemId) >= Count)
            {
                Complete();
            }
        }
    }
}
