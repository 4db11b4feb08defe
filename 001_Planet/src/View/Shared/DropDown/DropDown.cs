/*
 * A generic drop-down in which a button toggles an "Items" panel holding a scrolling list of
 * IDropDownItem<T> rows. Initialize stacks the rows, alternates their colours, anchors them,
 * subscribes to their clicks, and sizes the item background up to a cap taken from the prefab. It
 * must run before GetItemByModel or Update, which read the stored list. Item clicks are re-raised
 * as Clicked with the model. Update shows the chosen model's sprite and name on the button, closes
 * the panel and marks the matching row as selected.
 */
using System.Collections.Generic;
using System.Linq;
using Planet.Tools;
using UnityEngine;

namespace Planet.View.Shared.DropDown
{
    using Planet.Enums.View;
    using Planet.Tools.Extensions;
    using Planet.Tools.NGUIExtensions;
    using Planet.View.Shared.DropDown.DropDownItem;
    using Uniject;
    using Uniject.Impl;

    public class DropDown<T> : TestableComponent
    {
        [Specify("Items/Background")]
        private UISprite _background;
        [Specify]
        private UIIconButton _button;
        [Specify("Items")]
        private UIPanel _itemUIPanel;
        [Specify("Items/Background/Grey/LightGrey")]
        private UISprite _lightGreyBackground;
        [Specify("Items/Background/Grey/LightGrey/List")]
        private UIPanel _uiPanel;
        [Specify("Items/Background/Grey/LightGrey/List")]
        private UIScrollView _uiScrollView;
        private List<IDropDownItem<T>> _list;
        /// <summary>
        /// Cap captured from the prefab's background height at construction, before Initialize
        /// rewrites the anchors; Abs guards against a negative height.
        /// </summary>
        private readonly int _maxHeight;

        public UISprite Background
        {
            get { return _button.Background; }
        }
        
        public UISprite ItemsBackground
        {
            get { return _background; }
        }

        public ITransform ItemsTransform { get; private set; }

        public DropDown(TestableGameObject obj) : base(obj)
        {
            _maxHeight = Mathf.Abs(_background.height);
            ItemsTransform = new UnityTransform(_uiScrollView.gameObject);
            _button.Clicked += ButtonOnClicked;
        }

        private void ButtonOnClicked()
        {
            SetDropDownState(!_itemUIPanel.gameObject.activeSelf);
        }

        private void SkinListDropDownItemOnClicked(T obj)
        {
            OnClicked(obj);
        }

        public event System.Action<T> Clicked;
        public event System.Action<bool> DropDownStateChanged;

        public void Close()
        {
            if (_itemUIPanel.gameObject.activeSelf)
                SetDropDownState(false);
        }

        public float GetBackgroundHeight()
        {
            // The distance between the anchor offsets, converted with ToScreenPixels.
            return (_background.topAnchor.absolute - _background.bottomAnchor.absolute).ToScreenPixels();
        }

        public IDropDownItem<T> GetItemByModel(T model)
        {
            // Matches by Model.Equals and returns null when no row matches.
            return _list.FirstOrDefault(i => i.Model.Equals(model));
        }

        public void Initialize(List<IDropDownItem<T>> list, UIPopupList.Position position)
        {
            _list = list;
            if (list.Count == 0)
            {
                SLogger.LogWarning(SLogger.LogComponents.GUI,
                    "Amount of IDropDownItem is zero! This shouldn't happen ©");
                // Stops here because the height calculation below needs a last item.
                return;
            }

            IDropDownItem<T> lastItem = null;
            for (var i = 0; i < list.Count; i++)
            {
                var item = list[i];
                if (lastItem != null)
                    item.SetAfter(SetAfterDirection.Bottom, lastItem, lastItem.Height);

                var colorItem = item as IColorDropDownItem<T>;
                if (colorItem != null)
                    colorItem.SetLightBackgroundColor(i % 2 > 0);

                item.SetAnchor(_lightGreyBackground.transform);

                item.Clicked += SkinListDropDownItemOnClicked;

                lastItem = item;
            }

            // Uses the last row's height for every row. Example: 5 rows of 30 with a bottom anchor
            // of 2 give 150 + 12 = 162, then capped at _maxHeight.
            var height = list.Count*lastItem.Height + _lightGreyBackground.bottomAnchor.absolute*6;

            if (height > _maxHeight)
                height = _maxHeight;

            var isAbove = position == UIPopupList.Position.Above;
            // Above grows the background upward through its top anchor; otherwise the bottom
            // anchor is pushed down by the height.
            if (isAbove)
                _background.topAnchor.absolute = height;
            else
                _background.bottomAnchor.absolute = -height;


            // One-shot handler: on the first clip move it clears onClipMove, including any other
            // handlers, and resets the scroll view.
            _uiPanel.onClipMove += delegate
            {
                _uiPanel.onClipMove = null;
                _uiScrollView.ResetPosition();
            };
        }

        public void Update(T model, string sprite, string name)
        {
            _button.Icon.spriteName = sprite;
            _button.Label.text = name;

            SetDropDownState(false);

            foreach (var item in _list)
            {
                item.Selected = item.Model.Equals(model);
            }
        }

        protected virtual void OnClicked(T obj)
        {
            var handler = Clicked;
            if (handler != null) handler(obj);
        }

        protected virtual void OnDropDownStateChanged(bool state)
        {
            var handler = DropDownStateChanged;
            if (handler != null) handler(state);
        }

        protected virtual void SetDropDownState(bool value)
        {
            // Unchanged state is ignored, so DropDownStateChanged fires only on real transitions;
            // it fires before SetActive.
            if (_itemUIPanel.gameObject.activeSelf == value)
                return;

            OnDropDownStateChanged(value);
            _itemUIPanel.gameObject.SetActive(value);
        }
    }
}
