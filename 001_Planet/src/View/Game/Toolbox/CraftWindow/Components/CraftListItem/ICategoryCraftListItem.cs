/*
 * Declares a craft list item with a settable CategoryOpen flag, initialized without the count and
 * craftability arguments of its base.
 */
using Planet.Annotation;
using Planet.Model.Atlas;
using Planet.Model.Craft;
using Uniject;

namespace Planet.View.Game.Toolbox.CraftWindow.Components.CraftListItem
{
    public interface ICategoryCraftListItem : ICraftListItem
    {
        bool CategoryOpen { get; set; }

        void Initialize(IRecipe recipe, IAtlas atlas, int size, ITransform parent, [Pool] string objectName, UIScrollView uiScrollView);
    }
}
