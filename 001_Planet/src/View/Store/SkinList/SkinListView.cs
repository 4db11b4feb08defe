/*
 * Displays one skin pack in the store: a horizontal, scrollable row of skin items, the pack price
 * and savings badge, the player's coin count, a drop-down for switching packs, and back, buy and
 * more-coins buttons. Button and drop-down clicks mostly close the drop-down and then raise
 * BuySkinPackButtonClicked, DropDownItemClicked or MoreCoinsButtonClicked, leaving the actual work
 * to listeners. Update is the main entry point: it refreshes the coins, lays out and selects
 * items, prices the pack, and calls SetToCurrent to spring the scroll panel onto the selected
 * item. The _coins sentinel and _selectedItemPosition carry state between Update, SetToCurrent and
 * Close.
 */
namespace Planet.View.Store.SkinList
{
    using System;
    using System.Collections.Generic;
    using Enums;
    using Model.Store;
    using Ninject;
    using Service.Localization;
    using Shared.DropDown.DropDownItem;
    using SkinListDropDown;
    using SkinListItem;
    using Tools.Extensions;
    using Tools.NGUIExtensions;
    using UIRootInheritor;
    using Uniject;
    using Uniject.Impl;
    using UnityEngine;

    internal class SkinListView : InteractableView, ISkinListView
    {
        /// <summary>
        /// Two layouts for the back button's background, swapped by SetBuyButtonState. The first is
        /// read from the prefab at construction. The second is anchored to the buy button's left
        /// anchor target and is used while the pack is already purchased.
        /// </summary>
        private readonly AnchorAbsolute _centeredPosition;
        private readonly AnchorAbsolute _initialPosition;

        [Specify("BackButton")]
        private UIButtonAdv _backButton;

        [Specify("BackButton/Icon")]
        private UISprite _backButtonIcon;

        [Specify]
        private UISprite _background;

        [Specify("BuyButton")]
        private UIButtonAdv _buyButton;

        [Specify("Header/Coins/Background/CountLabel")]
        private UILabel _coinsLabel;

        /// <summary>
        /// The sentinel int.MinValue means no count has been shown yet, so the first Update sets
        /// the label without animating. Close restores the sentinel.
        /// </summary>
        private long _coins = int.MinValue;

        [Specify("Header/DropDown", CreateIfMissing = true)]
        private SkinListDropDown.SkinListDropDown _dropDown;

        [Specify("Header/Label")]
        private UILabel _label;

        [Specify("ListBackground")]
        private UISprite _listBackground;

        [Specify("Header/Coins")]
        private UIButtonAdv _moreCoinsButton;

        [Specify("BuyButton/Price/Label")]
        private UILabel _priceLabel;

        /// <summary>
        /// The item whose model Id matched currentSkinId in the last Update, or null if none did.
        /// SetToCurrent scrolls only when this is set.
        /// </summary>
        private ISkinListItem _selectedItemPosition;

        [Specify("BuyButton/Price/SaveAmount/Label")]
        private UILabel _saveAmountLabel;

        private List<ISkinListItem> _skinListItems;

        [Specify("Header/Coins/Background/CountLabel")]
        private TweenScale _tweenScale;

        [Specify("ListBackground/Items")]
        private UIScrollView _uiScrollView;

        public SkinListView([Resource(@"Prefabs/View/Store/SkinList/SkinList",
             ScenePath = @"UI Root/Shared")] TestableGameObject obj, IUIRootInheritor uiRootInheritor) : base(obj)
        {
            obj.Transform.LocalPosition = Vector3.forward*200;
            _background.SetAnchor(uiRootInheritor.Transform);
            _backButton.Clicked += BackButtonOnClicked;
            _buyButton.Clicked += BuyButtonOnClicked;
            // Without a store, the more-coins handler is never attached and both controls stay
            // disabled. EnableRegistrationMode returns early in that case, so they cannot be
            // switched back on.
            if (PlatformDependentConstants.StoreEnabled)
            {
                _moreCoinsButton.Clicked += MoreCoinsButtonOnClicked;
            }
            else
            {
                _moreCoinsButton.Enabled = false;
                _dropDown.Enabled = false;
            }
            _initialPosition = _backButton.Background.GetAnchorsAbsolute();
            _centeredPosition = new AnchorAbsolute(_buyButton.Background.leftAnchor.target, 0, 0, 10, 50,
                0.3445693f, 0.6566792f, 0, 0);
            DropDownTransform = _dropDown.ItemsTransform;
            ItemsTransform = new UnityTransform(_uiScrollView.gameObject);
            // Clicking empty space on the background or the list area closes an open drop-down.
            UIEventListener.Get(_background.gameObject).onClick += a => { _dropDown.Close(); };
            UIEventListener.Get(_listBackground.gameObject).onClick += a => { _dropDown.Close(); };
            // The list is re-centred on the selected item whenever the list background changes.
            // Close removes this handler.
            _listBackground.onChange += SetToCurrent;
            _dropDown.Clicked += DropDownOnClicked;
        }

        public event Action BuySkinPackButtonClicked;
        public event Action<IExchangeStoreItem> DropDownItemClicked;
        public event Action MoreCoinsButtonClicked;

        public ITransform DropDownTransform { get; private set; }
        public ITransform ItemsTransform { get; private set; }

        public void DisableMoreCoinsButton()
        {
            _moreCoinsButton.Background.enabled = false;
        }

        /// <summary>
        /// Registration mode disables the more-coins button and the drop-down, and calling this
        /// with false re-enables them. It has no effect when the store is disabled.
        /// </summary>
        public void EnableRegistrationMode(bool state = true)
        {
            if (!PlatformDependentConstants.StoreEnabled) return;
            _moreCoinsButton.Enabled = !state;
            _dropDown.Enabled = !state;
        }

        /// <summary>
        /// Exactly one of the text label or the icon is visible. The text is assigned even when it
        /// is hidden.
        /// </summary>
        public void SetBackButtonLabelText(string text, bool showLabel)
        {
            _backButton.Label.enabled = showLabel;
            _backButtonIcon.enabled = !showLabel;
            _backButton.Label.text = text;
        }

        public void SetDropDownListItems(List<IDropDownItem<IExchangeStoreItem>> list)
        {
            _dropDown.Initialize(list, UIPopupList.Position.Below);
        }

        /// <summary>
        /// Clears the selection on every item from the last Update and selects only the given one.
        /// Update must have run first to set _skinListItems.
        /// </summary>
        public void SetSelectedItem(ISkinListItem exchangeStoreItem)
        {
            for (var i = 0; i < _skinListItems.Count; i++)
            {
                _skinListItems[i].Selected = false;
            }
            exchangeStoreItem.Selected = true;
        }

        /// <summary>
        /// Coins are animated only when they change after the first shown value. The items are then
        /// chained left to right, the current skin is selected, and the pack's saving is computed
        /// from the sum of the item costs.
        /// </summary>
        public void Update(long coins, IExchangeStoreItem skinPack, List<ISkinListItem> skinListItems,
            int currentSkinId, bool reset = false)
        {
            if (_coins != coins)
            {
                _coinsLabel.text = coins.ToString();
                if (_coins != int.MinValue)
                {
                    // A rise scales the label up to 1.5 and a drop scales it down to 0.5. The
                    // onFinished callback plays the tween back to its start size.
                    if (coins > _coins) _tweenScale.to = Vector3.one*1.5f;
                    else _tweenScale.to = Vector3.one*0.5f;
                    _tweenScale.PlayForward();
                    EventDelegate.Add(_tweenScale.onFinished,
                        () => { _tweenScale.PlayReverse(); });
                }
                _coins = coins;
            }
            ISkinListItem previousSkinListItem = null;
            _skinListItems = skinListItems;
            _selectedItemPosition = null;
            var totalPrice = 0L;
            foreach (var skinListItem in _skinListItems)
            {
                totalPrice += skinListItem.Model.Cost;
                // Each item after the first is placed to the right of the previous one, using 1.1
                // times the previous width. For example, a 100-wide item gives a value of 110.
                if (previousSkinListItem != null)
                    skinListItem.SetAfter(SetAfterDirection.Right, previousSkinListItem, previousSkinListItem.Width*1.1f);
                skinListItem.Selected = skinListItem.Model.Id == currentSkinId;
                if (skinListItem.Selected) _selectedItemPosition = skinListItem;
                skinListItem.Clicked += SkinListItemOnClicked;
                skinListItem.SetAnimationState(true);
                previousSkinListItem = skinListItem;
            }
            _uiScrollView.RestrictWithinBounds(false);
            _dropDown.Update(skinPack);
            _priceLabel.text = skinPack.PriceString;
            // The saving is ceil((1 - pack cost / summed item cost) * 100). For example, items
            // totalling 300 and a pack costing 240 give ceil(20) = 20 percent. A pack costing 300
            // or more gives 0 or less, and the badge is hidden.
            var saveAmount = Mathf.CeilToInt((1 - (float) skinPack.Cost/totalPrice)*100);
            if (saveAmount > 0)
            {
                // The whole SaveAmount parent object is toggled, not just the label.
                _saveAmountLabel.cachedTransform.parent.gameObject.SetActive(true);
                _saveAmountLabel.text = string.Format(LangResources.Store.SaveAmount, saveAmount);
            }
            else _saveAmountLabel.cachedTransform.parent.gameObject.SetActive(false);
            // Buying is enabled only for unpurchased packs, and this also moves the back button
            // between its two layouts.
            SetBuyButtonState(!skinPack.Purchased);
            SetToCurrent();
            // The scroll position is reset only when no item matches the current skin and the
            // caller asked for it. Otherwise SetToCurrent has already positioned the list.
            if (_selectedItemPosition == null && reset)
                Reset();
        }

        /// <summary>
        /// Resetting _coins makes the next Update show the count without animating.
        /// </summary>
        public override void Close()
        {
            _coins = int.MinValue;
            _listBackground.onChange = null;
            base.Close();
        }

        private void BackButtonOnClicked()
        {
            _dropDown.Close();
            OnEscapePressed();
        }

        private void BuyButtonOnClicked()
        {
            _dropDown.Close();
            OnBuySkinPackButtonClicked();
        }

        private void DropDownOnClicked(IExchangeStoreItem exchangeStoreItem)
        {
            OnClicked(exchangeStoreItem);
        }

        private void MoreCoinsButtonOnClicked()
        {
            _dropDown.Close();
            OnMoreCoinsButtonClicked();
        }

        protected virtual void OnBuySkinPackButtonClicked()
        {
            var handler = BuySkinPackButtonClicked;
            if (handler != null) handler();
        }

        private void OnClicked(IExchangeStoreItem exchangeStoreItem)
        {
            var handler = DropDownItemClicked;
            if (handler != null) handler(exchangeStoreItem);
        }

        private void OnMoreCoinsButtonClicked()
        {
            var handler = MoreCoinsButtonClicked;
            if (handler != null) handler();
        }

        private void Reset()
        {
            _uiScrollView.ResetPosition();
        }

        private void SetBuyButtonState(bool state)
        {
            _buyButton.Enabled = state;
            var uiButtonAdv = _backButton;
            if (state)
                uiButtonAdv.Background.SetUnifiedAnchor(_initialPosition);
            else
                uiButtonAdv.Background.SetUnifiedAnchor(_centeredPosition);
        }

        /// <summary>
        /// The target offset is the negative of the selected item's position in the panel's local
        /// space, so springing the panel there brings the item to the panel origin. An axis the
        /// scroll view cannot move keeps the panel's current local coordinate. Bounds are
        /// restricted again after the spring finishes, so the list does not rest past its ends.
        /// </summary>
        private void SetToCurrent()
        {
            if (_selectedItemPosition == null) return;
            _uiScrollView.StopScroll();
            var uiPanel = _uiScrollView.GetComponent<UIPanel>();
            var offset = -uiPanel.cachedTransform.InverseTransformPoint(_selectedItemPosition.Obj.Transform.Position);
            if (!_uiScrollView.canMoveHorizontally)
                offset.x = uiPanel.cachedTransform.localPosition.x;
            if (!_uiScrollView.canMoveVertically)
                offset.y = uiPanel.cachedTransform.localPosition.y;
            SpringPanel.Begin(uiPanel.cachedGameObject, offset, 1000f).onFinished +=
                () => { _uiScrollView.RestrictWithinBounds(true); };
        }

        private void SkinListItemOnClicked()
        {
            _dropDown.Close();
        }

        protected override void UpdateLocalization()
        {
            _label.text = LangResources.Common.Skin;
            _buyButton.Label.text = LangResources.Store.BuySkinPack;
            base.UpdateLocalization();
        }
    }
}
