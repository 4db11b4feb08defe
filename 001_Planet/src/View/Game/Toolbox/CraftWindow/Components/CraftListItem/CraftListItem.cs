using System;
using Planet.Annotation;
using Planet.Enums.View;
using Planet.Model.Atlas;
using Planet.Model.Craft;
using Planet.Model.View.Game.Toolbox.CraftWindow;
using Planet.View.Game.Shared.ListItem;
using Planet.View.Shared.ToolButton;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.Toolbox.CraftWindow.Components.CraftListItem
{
    /// <summary>
    /// A recipe row of the craft list: the result's tool button (with how many of the result the
    /// player holds) and its name. A recipe the player can't craft yet is shown greyed; the row
    /// picked is shown selected. Its value is the recipe.
    /// </summary>
    internal class CraftListItem : ListItem, ICraftListItem
    {
        private const float UncraftableAlpha = 0.5f;

        private static readonly Color CraftableColor = Color.white;
        private static readonly Color UncraftableColor = new Color(0.5f, 0.5f, 0.5f, 1f);

        [Specify("Icon")]
        private GameObject _icon;

        private bool _canBeCrafted = true;

        public CraftListItem(
            [Resource("Prefabs/View/Game/Toolbox/Craft/CraftListItem")] TestableGameObject obj,
            [Resource("Fonts/TTF/Arial")] Font unityFont,
            [Resource("Fonts/MolotFont")] UIFont nguiFont)
            : base(obj, unityFont, nguiFont)
        {
        }

        public bool CanBeCrafted
        {
            set
            {
                _canBeCrafted = value;
                Label.color = value ? CraftableColor : UncraftableColor;
            }
        }

        public bool Selected
        {
            set { Button.SetSelectedState(value); }
        }

        public IToolButton ToolButton { get; private set; }

        /// <summary>
        /// The width the label takes for the text; the label shows its old text again after.
        /// </summary>
        public float CalculatePrintedSize(string text)
        {
            var oldText = Label.text;
            Label.text = text;
            var width = Label.printedSize.x;
            Label.text = oldText;
            return width;
        }

        /// <summary>
        /// The row width that fits a label of that width: the label starts where the prefab puts
        /// it (right of the icon) and keeps a small margin to the row's end.
        /// </summary>
        public float CalculateResultWidth(float labelWidth)
        {
            return Label.cachedTransform.localPosition.x + labelWidth + Tools.Tools.SmallMargin;
        }

        public virtual void Initialize(IRecipe recipe, IAtlas atlas, int size, int count, bool canBeCrafted, ITransform parent,
            [Pool] string objectName, UIScrollView uiScrollView)
        {
            Initialize(parent, objectName, recipe.CraftingResult.ItemName, recipe, FontType.NGUI, uiScrollView, size);
            Enabled = true;
            CanBeCrafted = canBeCrafted;
            ShowResult(recipe, count);
        }

        /// <summary>
        /// The button is kept for as long as the row lives, through its trips to the pool.
        /// </summary>
        public void SetToolButton(IToolButton toolButton)
        {
            ToolButton = toolButton;
            var iconTransform = new UnityTransform(_icon);
            toolButton.Obj.Transform.Parent = iconTransform;
            toolButton.Obj.Transform.LocalPosition = Vector3.zero;
            toolButton.Obj.Transform.LocalScale = Vector3.one;
        }

        public void Update(ICraftRecipesListViewModel model)
        {
            SetValue(model.Recipe);
            CanBeCrafted = model.CanBeCrafted;
            ShowResult(model.Recipe, model.Count);
        }

        public override void OnPutToPool()
        {
            Selected = false;
            base.OnPutToPool();
        }

        private void ShowResult(IRecipe recipe, int count)
        {
            if (ToolButton == null)
            {
                return;
            }

            ToolButton.Reinitialize(recipe.CraftingResult, (byte)Math.Min(Math.Max(count, 0), byte.MaxValue),
                _canBeCrafted ? 1f : UncraftableAlpha);
        }
    }
}
