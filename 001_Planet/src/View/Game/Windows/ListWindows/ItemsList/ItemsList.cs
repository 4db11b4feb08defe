/*
 * Shows a long model list in an NGUI scroll view as a sliding window of at most two pages of 25
 * rows, taking rows from a pooled factory and putting them back. Reaching the bottom, by scrolling
 * or by dragging the bar to 1, appends the next page and drops rows from the top. Reaching the
 * top, or dragging the bar to 0, removes rows from the bottom and rebuilds the page above. The
 * page counters set in CalculateParameters drive both directions, so Initialize must run before
 * any scrolling.
 */
using Planet.Enums.View;
using Planet.Model.View.Game.Windows.ListWindows;
using Planet.Tools;
using Planet.Tools.NGUIExtensions;
using Planet.Tools.Extensions;
using Planet.View.Factory;
using Planet.View.Game.Shared.ListItem;
using System;
using System.Collections.Generic;
using System.Linq;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.Game.Windows.ListWindows.ItemsList {
    public abstract class ItemsList<TItem, TModel> : TestableComponent, IItemsList<TItem, TModel>
        where TItem : IListItem
        where TModel : IListWindowViewModel {
        [Specify] private UISprite _background;

        [Specify("ScrollView/Container")] private GameObject _container;
        [Specify("ScrollBar")] private UIScrollBar _uiScrollBar;
        [Specify("ScrollView")] private UIScrollViewAdv _uiScrollView;

        /// <summary>
        /// A page is 25 rows and at most two pages are kept, so the factory normally holds up to 50
        /// rows.
        /// </summary>
        protected const int MaxVisibleItems = 25;
        protected const int MaxVisibleSetOfItems = 2;

        private readonly IListItemFactory<TItem> _listItemFactory;
        private readonly UnityTransform _parent;
        private IListItem _firstItem;
        private IListItem _lastItem;
        private float _lastScrollBarValue;
        /// <summary>
        /// Number of pages in the model, rounded up; 0 for an empty model.
        /// </summary>
        private int _maxSkipCount;

        /// <summary>
        /// Rows on the last, partial page; stays 0 when the model fits in one page.
        /// </summary>
        private int _remainder;
        /// <summary>
        /// One-based number of the last page loaded; for example, 3 means rows up to index 74 have
        /// been reached.
        /// </summary>
        private int _skipCount;

        protected ItemsList(TestableGameObject obj,
            IListItemFactory<TItem> listItemFactory)
            : base(obj) {
            _listItemFactory = listItemFactory;

            _uiScrollView.TopReached += UIScrollViewOnTopReached;
            _uiScrollView.BottomReached += UIScrollViewOnBottomReached;

            // The constructor body subscribes to the [Specify] fields at once, so the base
            // constructor must already have set them.
            EventDelegate.Add(_uiScrollBar.onChange, UIScrollBarOnChange);
            _uiScrollBar.onDragFinished += UIScrollBarOnDragFinished;

            _parent = new UnityTransform(_container);

            _background.onChange += BackgroundOnChange;

            ScrollbarWidth = (_uiScrollBar.backgroundWidget ?? _uiScrollBar.foregroundWidget).width;
        }

        protected UISprite Background {
            get { return _background; }
        }

        protected virtual int DefaultSkipCount {
            get { return 1; }
        }

        /// <summary>
        /// True when the last loaded page is the model's last page. With the default start page of
        /// 1, this is never true for an empty model, where _maxSkipCount is 0.
        /// </summary>
        protected bool IsOnLastPage {
            get { return _maxSkipCount == _skipCount; }
        }

        public TModel Model { get; private set; }

        protected int ItemsWidth { get; private set; }

        protected int ScrollbarWidth { get; private set; }

        protected UIScrollViewAdv ScrollView {
            get { return _uiScrollView; }
        }

        /// <summary>
        /// The counters must be computed before Refresh, which uses _skipCount to pick the rows to
        /// load.
        /// </summary>
        public virtual void Initialize(TModel viewModel, bool resetPosition = true) {
            Model = viewModel;

            CalculateParameters();

            Refresh();

            if(resetPosition) {
                ResetPosition();
            }
        }

        public virtual void PutAll() {
            _listItemFactory.PutAll();
        }

        public void Refresh() {
            ResetModel();
        
            // From page 2 on, the page before the current one is loaded too; for example,
            // _skipCount 4 shows rows 50 to 99.
            if (_skipCount > 1) {
                AddBottomItems(
                    Model.Items.Skip(MaxVisibleItems * (_skipCount - MaxVisibleSetOfItems)).Take(MaxVisibleItems * MaxVisibleSetOfItems));
            } else {
                AddBottomItems(Model.Items.Take(MaxVisibleItems));
            }

            _uiScrollView.UpdatePosition();
        }

        public void ResetModel() {
            PutAll();
            Model.Reset();
            _lastItem = null;
        }

        public void ResetPosition() {
            _uiScrollView.ResetPosition();
        }

        public IList<IReleasable> Release() {
            return new List<IReleasable> {_listItemFactory};
        }

        public event Action<TItem> Clicked;

        private void ListItemOnClicked(IListItem listItem) {
            OnClicked((TItem)listItem);
        }

        private void UIScrollViewOnBottomReached() {
            AddNextBottomItems();
        }

        private void UIScrollViewOnTopReached() {
            // With two or fewer pages loaded, there is no earlier page to bring back.
            if(_skipCount - 2 <= 0) {
                return;
            }

            // A partial last page is removed by its own size, so the rows that remain are whole
            // pages.
            var remainder = IsOnLastPage && _remainder > 0;
            var countToRemove = remainder ? _remainder : MaxVisibleItems;

            PutLast(countToRemove);

            var mod = _listItemFactory.Count%MaxVisibleItems;
            // When the remaining rows are a whole number of pages, the page just before them is
            // loaded. For example, 100 rows with _skipCount 4 keep rows 50 to 74 after removal,
            // then load rows 25 to 49.
            var skipCount = MaxVisibleItems*(_skipCount - (2 + (mod == 0 ? 1 : 2)));
            // Rows are reversed because each one is placed before the previous one; this restores
            // model order.
            var takeModel = Model.Items.Skip(skipCount).Take(MaxVisibleItems).Reverse();

            AddTopItems(takeModel);

            _skipCount--;
        }

        protected void AddBottomItems(IEnumerable<Couple<string, object>> itemList) {
            // New rows chain after the current last row, or start the chain when the pool is
            // empty.
            _lastItem = _listItemFactory.LastOrDefault();

            foreach(var couple in itemList) {
                var newItem = CreateItem(couple, false);

                newItem.SetAfter(_lastItem);

                _lastItem = newItem;

                // Rows whose value the model rejects are still placed but never get click
                // handlers.
                if(!Model.IsValid(couple.Second)) {
                    continue;
                }

                SubscribeListItem(newItem);
            }

            _uiScrollView.StopScroll();

            // This is a one-shot handler: ScrollBarOnChange removes itself on its first call and
            // then recomputes row widths.
            EventDelegate.Add(_uiScrollBar.onChange, ScrollBarOnChange);
        }

        /// <summary>
        /// Appends page _skipCount + 1 if the model has more rows. It then trims the top to keep
        /// two pages, or one page plus the partial last page.
        /// </summary>
        protected void AddNextBottomItems() {
            var take = MaxVisibleItems*_skipCount;

            if(take < Model.Items.Count) {
                _skipCount++;

                var itemList = Model.Items.Skip(take).Take(MaxVisibleItems);

                AddBottomItems(itemList);
            }

            var setToLeaveOnLastPage = IsOnLastPage && _remainder > 0;
            // Example: 60 rows with two pages loaded. Page 3 adds rows 50 to 59, making 60 rows in
            // total. On the last page with remainder 10 the limit is 35, so the first 25 rows are
            // put back.
            var i = setToLeaveOnLastPage ? MaxVisibleItems + _remainder : MaxVisibleItems*MaxVisibleSetOfItems;

            if(_listItemFactory.Count > i) {
                PutFirst(_listItemFactory.Count - i);
            }
        }

        protected virtual TItem CreateItem(Couple<string, object> item, bool putToTop) {
            var listItem = _listItemFactory.CreateListItem(_parent,
                item.First,
                item.First,
                item.Second,
                FontType.Unity,
                _uiScrollView,
                ItemsWidth,
                putToTop);

            SetItemLocalPosition(listItem);

            return listItem;
        }

        protected virtual void PutFirst(int count) {
            _listItemFactory.PutFirst(count);
        }

        protected virtual void PutLast(int count) {
            _listItemFactory.PutLast(count);
        }

        protected void CalculateParameters() {
            var modelCount = Model.Items.Count;

            // For example, 60 rows give 3 pages with remainder 10, and 25 rows give 1 page with
            // remainder 0.
            _maxSkipCount = MathU.CeilToInt(modelCount/(float)MaxVisibleItems);

            _skipCount = DefaultSkipCount;

            if(modelCount > MaxVisibleItems) {
                _remainder = modelCount%MaxVisibleItems;
            } else {
                _remainder = 0;
            }
        }

        protected void ScrollToBottom() {
            // When already on the last page, its rows are put back and the counter is lowered so
            // that AddNextBottomItems reloads it; for example, 60 rows with _skipCount 3 put back
            // 10.
            if(IsOnLastPage) {
                PutLast(Model.Items.Count - MaxVisibleItems*(_skipCount - 1));
                _skipCount--;

                AddNextBottomItems();
            } else {
                // Otherwise Refresh loads the last page and the one before it.
                _skipCount = _maxSkipCount;

                Refresh();
            }

            ResetPosition();
        }

        protected virtual void SetItemLocalPosition(TItem listItem) {
            if(_uiScrollView.shouldMoveVertically) {
                listItem.SetLocalPosition(-ScrollbarWidth*0.5f);
            }
        }

        protected virtual void SubscribeListItem(TItem listItem) {
            listItem.Clicked += ListItemOnClicked;
        }

        private void AddTopItems(IEnumerable<Couple<string, object>> itemList) {
            _firstItem = _listItemFactory.First();

            foreach(var couple in itemList) {
                var newItem = CreateItem(couple, true);

                newItem.SetBefore(_firstItem);

                _firstItem = newItem;

                if(!Model.IsValid(couple.Second)) {
                    continue;
                }

                SubscribeListItem(newItem);
            }

            _uiScrollView.StopScroll();

            EventDelegate.Add(_uiScrollBar.onChange, ScrollBarOnChange);
        }

        private void BackgroundOnChange() {
            SetItemsWidth();
        }

        private void OnClicked(TItem obj) {
            var handler = Clicked;

            if(handler != null) {
                handler(obj);
            }
        }

        private void ScrollBarOnChange() {
            EventDelegate.Remove(_uiScrollBar.onChange, ScrollBarOnChange);

            SetItemsWidth();
        }

        /// <summary>
        /// The width is the background width less BigMargin, and less the scroll bar when vertical
        /// scrolling is on. Every row the factory enumerates is resized and repositioned to match.
        /// </summary>
        private void SetItemsWidth() {
            ItemsWidth = _background.width - Tools.Tools.BigMargin;

            if(_uiScrollView.shouldMoveVertically) {
                ItemsWidth -= ScrollbarWidth;
            }

            foreach(var listItem in _listItemFactory) {
                listItem.SetWidth(ItemsWidth);
                SetItemLocalPosition(listItem);
            }
        }

        private void UIScrollBarOnChange() {
            // UIProgressBar.current is the bar raising onChange, so this keeps the value the drag
            // last set.
            _lastScrollBarValue = UIProgressBar.current.value;
        }

        private void UIScrollBarOnDragFinished() {
            // A drag that ends within 1e-6 of either end acts as if the scroll view had reported
            // that end.
            if(MathU.Abs(_lastScrollBarValue - 1) < 1e-6f) {
                UIScrollViewOnBottomReached();
            } else if(MathU.Abs(_lastScrollBarValue) < 1e-6f) {
                UIScrollViewOnTopReached();
            }
        }
    }
}
