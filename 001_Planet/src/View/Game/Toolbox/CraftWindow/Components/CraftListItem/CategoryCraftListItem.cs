using Planet.Annotation;
using Planet.Enums.LangResources;
using Planet.Enums.View;
using Planet.Model.Atlas;
using Planet.Model.Craft;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.Toolbox.CraftWindow.Components.CraftListItem
{
    /// <summary>
    /// The head of a category of several recipes: the first recipe's result, the category's name
    /// and an arrow that shows whether the category is open. Its value is the category.
    /// </summary>
    internal class CategoryCraftListItem : CraftListItem, ICategoryCraftListItem
    {
        private const string TextSection = "ItemCategories";
        private const float OpenArrowAngle = -90f;

        [Specify("Arrow")]
        private UISprite _arrow;

        private bool _categoryOpen;

        public CategoryCraftListItem(
            [Resource("Prefabs/View/Game/Toolbox/Craft/CategoryCraftListItem")] TestableGameObject obj,
            [Resource("Fonts/TTF/Arial")] Font unityFont,
            [Resource("Fonts/MolotFont")] UIFont nguiFont)
            : base(obj, unityFont, nguiFont)
        {
        }

        public bool CategoryOpen
        {
            get { return _categoryOpen; }
            set
            {
                _categoryOpen = value;
                _arrow.cachedTransform.localRotation = Quaternion.Euler(0f, 0f, value ? OpenArrowAngle : 0f);
            }
        }

        /// <summary>
        /// A category starts closed.
        /// </summary>
        public void Initialize(IRecipe recipe, IAtlas atlas, int size, ITransform parent, [Pool] string objectName, UIScrollView uiScrollView)
        {
            base.Initialize(recipe, atlas, size, 0, true, parent, objectName, uiScrollView);
            Label.text = LangTable.Get(recipe.ItemCategory.ToString(), TextSection);
            SetValue(recipe.ItemCategory);
            CategoryOpen = false;
        }
    }
}
