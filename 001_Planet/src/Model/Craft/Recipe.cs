/*
 * Describes one crafting or furnace recipe: a result stack, the component stacks it consumes, a
 * group, a category and a localized description. CanBeCrafted checks each component against the
 * player's inventory counts, and RequiresWorkbench reports whether the workbench tool was chosen.
 */
using System;
using Planet.Controller.Inventory;
using Planet.Enums;
using Planet.Model.Map.Item;
using Planet.Tools;

namespace Planet.Model.Craft
{
    public class Recipe : IRecipe
    {
        private readonly CraftingTool _craftingTool;
        private readonly string _descriptionKey;
        private ItemStack _craftingResult;

        /// <summary>
        /// This shorter constructor fills in CraftGroup.None, the Furnace tool, id -1 and the
        /// StubBlocks category.
        /// </summary>
        public Recipe(ItemStack craftResult, string descriptionKey, bool checkMetadata, params ItemStack[] components) :
            this(craftResult, CraftGroup.None, CraftingTool.Furnace, descriptionKey, -1, checkMetadata, ItemCategory.StubBlocks, components)
        {
        }

        public Recipe(ItemStack craftResult, CraftGroup craftGroup, CraftingTool craftingTool, string descriptionKey, int recipeId, bool checkMetadata, ItemCategory itemCategory, params ItemStack[] components)
        {
            CraftingResult = craftResult;
            RecipeId = recipeId;
            CraftGroup = craftGroup;
            Components = components;
            _craftingTool = craftingTool;
            CheckMetadata = checkMetadata;
            ItemCategory = itemCategory;

            // The key joins the prefix and the result's item id, so "CraftRecipe" with id 5 gives
            // "CraftRecipe_5". craftResult must not be null, because its Item is read here.
            _descriptionKey = String.Format("{0}_{1}", descriptionKey, craftResult.Item.Id);
        }

        public bool CheckMetadata { get; private set; }

        public ItemStack[] Components { get; private set; }

        public CraftGroup CraftGroup { get; private set; }

        public ItemStack CraftingResult
        {
            get
            {
                // Every read returns Clone() of the stored stack rather than the stored reference
                // itself.
                return _craftingResult.Clone();
            }
            private set
            {
                _craftingResult = value;
            }
        }

        public String Description
        {
            get
            {
                // The text is looked up in the Recipes table on each read, so it follows the
                // current language.
                return LangResources.Get(_descriptionKey, "Recipes");
            }
        }

        public ItemCategory ItemCategory { get; private set; }

        public int RecipeId { get; private set; }

        public bool RequiresWorkbench
        {
            get
            {
                return _craftingTool == CraftingTool.Workbench;
            }
        }

        public bool CanBeCrafted(IPlayerInventoryController inventoryController)
        {
            for (int i = 0; i < Components.Length; i++)
            {
                var stack = Components[i];
                // The loop returns false at the first component whose count is short, for example
                // 3 held against 4 needed. A lookup that throws is logged with the item name, and
                // that component is skipped and counts as met. A recipe with no components returns
                // true.
                try
                {
                    if (inventoryController.GetItemCount(stack.Item.Id, stack.ItemDamage, CheckMetadata) < stack.StackSize)
                    {
                        return false;
                    }
                }
                catch (Exception)
                {
                    SLogger.LogError(stack.ItemName);
                }
            }
            return true;
        }
    }
}
