/*
 * Craft-window contract extended for the tutorial. It exposes the craft button transform, sets a
 * recipe by item id, stops a blinking group and reports recipe list clicks with a flag.
 */
namespace Planet.Controller.Game.Toolbox.CraftWindow
{
    using System;
    using Uniject;

    public interface ITutorialCraftWindowController : ICraftWindowController
    {
        ITransform CraftButton { get; }

        void SetCurrentRecipe(int itemid);

        void StopBlinkCraftGroup();

        event Action<bool> RecipeListItemClicked;
    }
}
