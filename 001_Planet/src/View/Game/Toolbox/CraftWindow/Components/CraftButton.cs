using System;
using System.Collections.Generic;
using Planet.Model.View.Game.Toolbox.CraftWindow;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using Planet.View.Shared.ToolButton;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.Toolbox.CraftWindow.Components
{
    /// <summary>
    /// The craft button of the craft window. It shows the chosen recipe's ingredients in a row of
    /// tool buttons, each with "held/needed" and dimmed while the player holds too few. The
    /// button's local position is its top left corner.
    /// </summary>
    public class CraftButton : TestableComponent
    {
        /// <summary>
        /// Alpha of an ingredient the player holds too few of.
        /// </summary>
        private const float MissingIngredientAlpha = 0.5f;

        [Specify]
        private UISprite _background;

        [Specify]
        private BoxCollider _collider;

        [Specify]
        private UIButtonAdv _button;

        private IToolButton[] _toolButtons = new IToolButton[0];
        private int _shownCount;

        public CraftButton(TestableGameObject obj) : base(obj)
        {
            _button.Clicked += ButtonOnClicked;
        }

        public event Action Clicked;

        public UISprite Background
        {
            get { return _background; }
        }

        public BoxCollider Collider
        {
            get { return _collider; }
        }

        /// <summary>
        /// Width and height of the button; setting it resizes the background and the collider.
        /// </summary>
        public Vector2 Scale
        {
            get { return new Vector2(_background.width, _background.height); }
            set
            {
                _background.width = Mathf.RoundToInt(value.x);
                _background.height = Mathf.RoundToInt(value.y);
                _collider.size = new Vector3(_background.width, _background.height, 0f);
                _collider.center = new Vector3(_background.width * 0.5f, -_background.height * 0.5f, 0f);
            }
        }

        public Vector2 BottomLeftCorner
        {
            get
            {
                var position = this.GetLocalPosition();
                return new Vector2(position.x, position.y - _background.height);
            }
        }

        public Vector2 TopRightCorner
        {
            get
            {
                var position = this.GetLocalPosition();
                return new Vector2(position.x + _background.width, position.y);
            }
        }

        /// <summary>
        /// Takes the ingredient buttons, hangs them under the button and hides them until a recipe
        /// is set.
        /// </summary>
        public void Initialize(IToolButton[] toolButtons)
        {
            _toolButtons = toolButtons ?? new IToolButton[0];
            for (var i = 0; i < _toolButtons.Length; i++)
            {
                _toolButtons[i].SetParentTransform(_background.gameObject);
            }

            Clear();
        }

        /// <summary>
        /// Shows one ingredient per model, as many as there are buttons; the rest are hidden.
        /// </summary>
        public void SetRecipe(IList<ICraftButtonViewModel> craftButtonModel)
        {
            _shownCount = 0;
            for (var i = 0; i < _toolButtons.Length; i++)
            {
                var toolButton = _toolButtons[i];
                if (craftButtonModel == null || i >= craftButtonModel.Count || craftButtonModel[i].ItemStack == null)
                {
                    toolButton.Clear();
                    toolButton.Enabled = false;
                    continue;
                }

                var model = craftButtonModel[i];
                var needed = model.ItemStack.StackSize;
                toolButton.Enabled = true;
                toolButton.Reinitialize(model.ItemStack, needed, model.Count >= needed ? 1f : MissingIngredientAlpha);
                toolButton.SetCount(string.Format("{0}/{1}", model.Count, needed));
                _shownCount++;
            }

            Reposition();
        }

        /// <summary>
        /// Hides every ingredient.
        /// </summary>
        public void Clear()
        {
            _shownCount = 0;
            for (var i = 0; i < _toolButtons.Length; i++)
            {
                _toolButtons[i].Clear();
                _toolButtons[i].Enabled = false;
            }
        }

        /// <summary>
        /// Centres the shown ingredients in one row across the button.
        /// </summary>
        public void Reposition()
        {
            if (_shownCount == 0)
            {
                return;
            }

            var cellWidth = (float)_background.width / _toolButtons.Length;
            var rowWidth = cellWidth * _shownCount;
            var x = (_background.width - rowWidth) * 0.5f + cellWidth * 0.5f;
            var y = -_background.height * 0.5f;
            var shown = 0;
            for (var i = 0; i < _toolButtons.Length; i++)
            {
                if (!_toolButtons[i].Enabled)
                {
                    continue;
                }

                _toolButtons[i].SetLocalPosition(new Vector3(x + cellWidth * shown, y, 0f));
                shown++;
            }
        }

        private void ButtonOnClicked()
        {
            if (Clicked != null)
            {
                Clicked();
            }
        }
    }
}
