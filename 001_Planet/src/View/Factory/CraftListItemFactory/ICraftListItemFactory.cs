/*
 * Creates craft list entries of four kinds, all parented to a given transform: plain items,
 * category items, sub-items and dummies. It also exposes entries by integer key, by enumeration
 * and grouped by ItemCategory. Length gives a count, ClearItems clears the entries, and release
 * comes from IReleasable.
 */
using Planet.Enums;
using Planet.Model.Craft;
using Planet.View.Game.Toolbox.CraftWindow.Components.CraftListItem;
using System.Collections.Generic;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Factory.CraftListItemFactory
{
    public interface ICraftListItemFactory : IEnumerable<ICraftListItem>, IReleasable 
    {
        ICraftListItem                      this[int key] { get; }
        Dictionary<ItemCategory, List<ICraftListItem>>       ItemsByCategory { get; }
        int                                 Length { get; }

        void                    ClearItems();
        ICraftListItem          CreateCraftListItem(ITransform parent, string name, int itemCount, IRecipe recipe, bool canBeCrafted, int size, UIScrollView uiScrollView);
        ICraftListItem          CreateDummy(ITransform parent);
        /// <summary>
        /// Category items take no item count and no craftable flag, unlike plain items.
        /// </summary>
        ICategoryCraftListItem  CreateCategoryCraftListItem(ITransform parent, string name, IRecipe recipe, int size, UIScrollView uiScrollView);
        /// <summary>
        /// Same parameters as CreateCraftListItem plus isLastItem.
        /// </summary>
        ICraftListSubItem       CreateCraftListSubItem(ITransform parent, string name, int itemCount, IRecipe recipe, bool canBeCrafted, int size, UIScrollView uiScrollView, bool isLastItem);
    }
}
