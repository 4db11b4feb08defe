/*
 * Tutorial variant of the survival inventory controller: Init ignores the given hotbar and items
 * and only clears the inventory, and digging takes a fixed 1.1 whatever the block or speed.
 */
using Planet.Model.Inventory;

namespace Planet.Controller.Inventory
{
    public class TutorialInventoryController : SurvivalInventoryController
    {
        public TutorialInventoryController(IInventorySurvival inventorySurvival)
            : base(inventorySurvival)
        {
        }

        public override void Init(System.Collections.Generic.List<int> hotbar, Model.Map.Item.ItemStack[] inventory = null)
        {
            Inventory.ClearAll();
        }

        public override float GetCurrentToolDigTime(Model.Map.Block.Block block, float baseDigSpeed)
        {
            return 1.1f;
        }
    }
}
