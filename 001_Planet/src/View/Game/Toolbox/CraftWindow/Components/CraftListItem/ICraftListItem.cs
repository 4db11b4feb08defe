/*
 * Declares the craft list item contract on the generic list item: craftable and selected flags, a
 * tool button, text width measurement, and setup from recipe data and a view model.
 */
using Planet.Annotation;
using Planet.Enums.View;
using Planet.Model.Atlas;
using Planet.Model.Craft;
using Planet.View.Game.Shared.ListItem;
using Planet.View.Shared.ToolButton;
using Planet.Model.View.Game.Toolbox.CraftWindow;
using Uniject;

namespace Planet.View.Game.Toolbox.CraftWindow.Components.CraftListItem
{
    public interface ICraftListItem : IListItem
    {
        /// <summary>
        /// CanBeCrafted and Selected are write-only; the view exposes no getter for either.
        /// </summary>
        bool CanBeCrafted { set; }
        bool Selected { set; }
        IToolButton ToolButton { get; }

        float CalculatePrintedSize(string text);
        float CalculateResultWidth(float labelWidth);
        void Initialize(IRecipe recipe, IAtlas atlas, int size, int count, bool canBeCrafted, ITransform parent, [Pool] string objectName, UIScrollView uiScrollView);
        void SetToolButton(IToolButton toolButton);
        void Update(ICraftRecipesListViewModel model);
    }
}
