using System.Collections.Generic;
using Planet.Controller;
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Tutorial
{
    /// <summary>
    /// Craft: reached once, after a craft or an inventory update, the player carries Count items
    /// of the goal's id. The check runs as a main-thread task, after the inventory has taken the
    /// server's update.
    /// </summary>
    public class CraftTutorialGoal : TutorialGoal
    {
        private readonly IPlayerController _playerController;
        private readonly IProcessEventService _processEventService;
        private readonly IThreadController _threadController;

        public CraftTutorialGoal(IProcessEventService processEventService, string description, IPlayerController playerController,
            IThreadController threadController, int itemId, int count)
            : base(TutorialGoalType.Craft, description)
        {
            _processEventService = processEventService;
            _playerController = playerController;
            _threadController = threadController;
            ItemId = itemId;
            Count = count;
        }

        public int Count { get; private set; }

        /// <summary>
        /// The item to craft, also the recipe the HUD points at.
        /// </summary>
        public int ItemId { get; private set; }

        public override void Unsubscribe()
        {
            _processEventService.CraftingSucceeded -= ProcessEventServiceOnCraftingSucceeded;
            _processEventService.InventoryUpdated -= ProcessEventServiceOnInventoryUpdated;
        }

        protected override void Subscribe()
        {
            _processEventService.CraftingSucceeded += ProcessEventServiceOnCraftingSucceeded;
            _processEventService.InventoryUpdated += ProcessEventServiceOnInventoryUpdated;
        }

        private void CheckInventory()
        {
            if (!IsCompleted && InventoryCount.Of(_playerController, ItemId) >= Count)
            {
                Complete();
            }
        }

        private void ProcessEventServiceOnCraftingSucceeded()
        {
            _threadController.AddTaskToMainThread(CheckInventory);
        }

        private void ProcessEventServiceOnInventoryUpdated(List<int> slots, List<pItemStack> itemStacks, bool hotbar)
        {
            _threadController.AddTaskToMainThread(CheckInventory);
        }
    }
}
