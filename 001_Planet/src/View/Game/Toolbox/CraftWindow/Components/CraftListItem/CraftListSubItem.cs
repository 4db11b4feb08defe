/*
 * Builds a recipe row from the sub-item prefab, runs the shared row setup of its base class, then
 * sets the branch sprite according to where the row sits in its category.
 */
using Planet.Annotation;
using Planet.Model.Atlas;
using Planet.Model.Craft;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.Toolbox.CraftWindow.Components.CraftListItem
{
    /// <summary>
    /// A recipe row inside an open category, drawn on a branch from the category's head; the
    /// category's last row ends the branch.
    /// </summary>
    internal class CraftListSubItem : CraftListItem, ICraftListSubItem
    {
        private const string BranchSprite = "craft_branch";
        private const string LastBranchSprite = "craft_branch_last";

        [Specify("Branch")]
        private UISprite _branch;

        public CraftListSubItem(
            [Resource("Prefabs/View/Game/Toolbox/Craft/CraftListSubItem")] TestableGameObject obj,
            [Resource("Fonts/TTF/Arial")] Font unityFont,
            [Resource("Fonts/MolotFont")] UIFont nguiFont)
            : base(obj, unityFont, nguiFont)
        {
        }

        public void Initialize(IRecipe recipe, IAtlas atlas, int width, int count, bool canBeCrafted, ITransform parent,
            [Pool] string name, UIScrollView uiScrollView, bool isLastItem)
        {
            // The shared row setup runs first; the sub-item adds only the branch sprite.
            Initialize(recipe, atlas, width, count, canBeCrafted, parent, name, uiScrollView);
            // Both cases assign a sprite, so a row initialized again with isLastItem false drops
            // an earlier end-of-branch sprite.
            _branch.spriteName = isLastItem ? LastBranchSprite : BranchSprite;
        }
    }
}
