/*
 * Window holding a scrollable grid of items with done, cancel and close buttons. Each button
 * stores a Result before closing through OnEscapePressed, Positive for done and Negative for the
 * other two, so the result is already set whenever closing code reads it. ItemsTransform exposes
 * the grid so other code can place items in it. The panel's clip-move handler keeps the column
 * count matched to the panel width.
 */
using System.Collections.Generic;
using Planet.Ads;
using Planet.Enums.View;
using Planet.Model.Map.Item;
using Planet.Tools;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.Game.Windows.FilterChatWindow
{
    internal class FilterChatWindowView : OffsettableView, IFilterChatWindowView
    {
        [Specify]
        private UISprite _background;

        [Specify("BackgroundInner/CancelButton")]
        private UIButtonAdv _cancelButton;

        [Specify("BackgroundInner/TopStrip/CloseButton")]
        private UIButtonAdv _closeButton;

        [Specify("BackgroundInner/ActionButton")]
        private UIButtonAdv _doneButton;

        [Specify("BackgroundInner/ScrollView/ItemsGrid")]
        private UIGrid _itemsGrid;

        [Specify("BackgroundInner/TopStrip/Label")]
        private UILabel _label;

        [Specify("BackgroundInner/ScrollView")]
        private UIPanel _panel;
        [Specify("BackgroundInner/ScrollView")]
        private UIScrollViewAdv _scrollView;

        public FilterChatWindowView(
            [Resource("Prefabs/View/Game/Windows/FilterChatWindow", ScenePath = "UI Root/Game/Windows")] TestableGameObject obj,
            IUIRootInheritor uiRootInheritor)
            : base(obj)
        {
            // The background is anchored to the UI root transform.
            _background.SetAnchor(uiRootInheritor.Transform);

            _closeButton.Clicked += CloseButtonOnClicked;
            _cancelButton.Clicked += CancelButtonOnClicked;
            _doneButton.Clicked += DoneButtonOnClicked;

            ItemsTransform = new UnityTransform(_itemsGrid.gameObject);

            _panel.onClipMove += OnClipMove;
        }

        public ITransform ItemsTransform { get; private set; }

        /// <summary>
        /// Keeps its default value until one of the three buttons is clicked.
        /// </summary>
        public WindowButtonType Result { get; private set; }

        private void CancelButtonOnClicked()
        {
            Result = WindowButtonType.Negative;
            OnEscapePressed();
        }

        private void CloseButtonOnClicked()
        {
            Result = WindowButtonType.Negative;
            OnEscapePressed();
        }

        private void DoneButtonOnClicked()
        {
            Result = WindowButtonType.Positive;
            OnEscapePressed();
        }

        protected override List<OriginalAnchor> GetOriginalAnchors(AdsManager.OffsetDirection offsetDirection)
        {
            // Returns the background anchor for every offset direction, unlike the toolbox
            // windows, which vary by direction.
            return new List<OriginalAnchor>
                {
                    new OriginalAnchor(_background, true)
                };
        }

        protected override void UpdateLocalization()
        {
            // The title is the localized format string filled with the locale prefix.
            _label.text = string.Format(Enums.LangResources.Common.FilterChatWindow, Tools.Tools.GetLocalePrefix());
            base.UpdateLocalization();
        }

        /// <summary>
        /// Whenever the panel clip moves, the column count is recomputed from the panel width, for
        /// example 300 / 64 floors to 4, and when it changes the scroll view is reset.
        /// </summary>
        private void OnClipMove(UIPanel panel)
        {
            // Integer floor, so a panel narrower than one cell yields 0.
            int maxPerLine = MathU.FloorToInt(_panel.width/_itemsGrid.cellWidth);
            // Skipping when the count is unchanged means clip moves from ordinary scrolling cause
            // no relayout.
            if (_itemsGrid.maxPerLine == maxPerLine)
                return;
            _itemsGrid.maxPerLine = maxPerLine;
            _itemsGrid.Reposition();
            _scrollView.Reset();
        }
    }
}
