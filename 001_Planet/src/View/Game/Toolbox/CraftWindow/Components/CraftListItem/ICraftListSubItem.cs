/*
 * Declares a craft sub-item whose Initialize adds an isLastItem flag and takes a width where the
 * base takes a size.
 */
using Planet.Annotation;
using Planet.Model.Atlas;
using Planet.Model.Craft;
using Uniject;

namespace Planet.View.Game.Toolbox.CraftWindow.Components.CraftListItem
{
    public interface ICraftListSubItem : ICraftListItem
    {
        void Initialize(IRecipe recipe, IAtlas atlas, int width, int count, bool canBeCrafted, ITransform parent, [Pool] string name, UIScrollView uiScrollView, bool isLastItem);
    }
}
