/*
 * Survival toolbox contract extended for the tutorial. It exposes craft, inventory and
 * workbench-slot transforms, enables the armor and status-effect buttons, sets the current recipe
 * and stops blinking. It also reports recipe list clicks and which inventory window button is
 * being shown.
 */
namespace Planet.Controller.Game.Toolbox
{
    using System;
    using Enums.View;
    using Uniject;

    public interface ITutorialToolboxController : ISurvivalToolboxController
    {
        event Action<bool> RecipeListItemClicked;
        event Action<SurvivalInventoryWindowButtonType> ToolboxShowing;

        ITransform CraftButton { get; }

        ITransform CraftButtonInCraftWindow { get; }

        ITransform InventoryButton { get; }

        void EnableArmorButton(bool value);

        void EnableStatusEffectsButton(bool value);

        ITransform GetWorkbenchSlotTransform(int slot);

        void SetCurrentRecipeId(int itemid);

        void StopBlinkCraftGroup();

        void StopBlinking();
    }
}
