/*
 * Drives the store screen: a header with the coin count and a more-coins button, a scrollable item
 * area with a grid, an optional "remove ads" note, and a back button. SetStoreMode switches
 * between exchange, purchase and free-coins modes by toggling the grid and the more-coins button.
 * Update then refreshes the coins, the note, the panel's bottom anchor and the layout. Item views
 * are parented to StoreItemsTransform or RewardStoreItemsTransform. The more-coins button only
 * raises StoreTypeChanged, so a listener decides which mode to switch to.
 */
namespace Planet.View.Store
{
    using System;
    using Enums.View.Store;
    using StoreItem;
    using Tools.NGUIExtensions;
    using UIRootInheritor;
    using Uniject;
    using Uniject.Impl;
    using UnityEngine;

    internal class StoreView : InteractableView, IStoreView
    {
        [Specify("BackButton")]
        private UIButtonAdv _backButton;

        [Specify]
        private UISprite _background;

        [Specify("Header/Coins/Background/CountLabel")]
        private UILabel _coinsLabel;

        /// <summary>
        /// Once set, this is never cleared. SetStoreMode will not show the more-coins button again,
        /// even in Exchange mode.
        /// </summary>
        private bool _coinsStoreDisabled;

        [Specify("Items/Grid")]
        private UIGrid _grid;

        [Specify("Header/Label")]
        private UILabel _label;

        [Specify("Header/Coins")]
        private UIButtonAdv _moreCoinsButton;

        [Specify("RemoveAdsLabel")]
        private UILabel _removeAdsLabel;

        private ITransform _rewardItemsTransform;

        [Specify("Items")]
        private UIScrollView _scrollView;

        private ITransform _storeItemsTransform;
        private StoreType _storeType;

        [Specify("Header/Coins/Background/CountLabel")]
        private TweenScale _tweenScale;

        [Specify("Items")]
        private UIPanel _uiPanel;

        public StoreView([Resource(@"Prefabs/View/Store/Store", ScenePath = @"UI Root/Shared")] TestableGameObject obj,
            IUIRootInheritor uiRootInheritor) : base(obj)
        {
            _background.SetAnchor(uiRootInheritor.Transform);
            _backButton.Clicked += BackButtonOnClicked;
            _moreCoinsButton.Clicked += MoreCoinsButtonOnClicked;
        }

        public event Action StoreTypeChanged;

        /// <summary>
        /// The reward wrapper holds the scroll view itself, not the grid, and is created on first
        /// access and cached. The grid wrapper below is handled the same way.
        /// </summary>
        public ITransform RewardStoreItemsTransform
        {
            get
            {
                return _rewardItemsTransform ??
                       (_rewardItemsTransform = new UnityTransform(_scrollView.gameObject));
            }
        }

        public ITransform StoreItemsTransform
        {
            get
            {
                return _storeItemsTransform ?? (_storeItemsTransform = new UnityTransform(_grid.gameObject));
            }
        }

        /// <summary>
        /// The label scales up to 1.5 when enlarge is true and down to 0.5 otherwise. It plays back
        /// to its start size when the tween finishes.
        /// </summary>
        public void AnimateLabel(bool enlarge)
        {
            if (enlarge) _tweenScale.to = Vector3.one*1.5f;
            else _tweenScale.to = Vector3.one*0.5f;
            _tweenScale.PlayForward();
            EventDelegate.Add(_tweenScale.onFinished,
                () => { _tweenScale.PlayReverse(); });
        }

        /// <summary>
        /// A second call returns early, so the click handler is removed only once.
        /// </summary>
        public void DisableMoreCoinsButton()
        {
            if (_coinsStoreDisabled) return;
            _coinsStoreDisabled = true;
            _moreCoinsButton.Background.enabled = false;
            _moreCoinsButton.Clicked -= MoreCoinsButtonOnClicked;
        }

        /// <summary>
        /// Each call first turns the grid on and hides the more-coins button. The button comes back
        /// only in Exchange mode while coins are not disabled, and FreeCoins turns the grid off.
        /// Any other value throws.
        /// </summary>
        public void SetStoreMode(StoreType storeType)
        {
            _storeType = storeType;
            _grid.enabled = true;
            _moreCoinsButton.Background.enabled = false;
            switch (storeType)
            {
                case StoreType.Exchange:
                    if (!_coinsStoreDisabled)
                        _moreCoinsButton.Background.enabled = true;
                    break;

                case StoreType.Purchase:
                    break;

                case StoreType.FreeCoins:
                    _grid.enabled = false;
                    break;

                default:
                    throw new ArgumentOutOfRangeException("storeType");
            }
        }

        /// <summary>
        /// A null flag leaves the note and panel anchors unchanged. True shows the note and anchors
        /// the panel's bottom to it, while false hides it and anchors the bottom to the back
        /// button.
        /// </summary>
        public void Update(long coins, bool? showRemoveAdsWithAnyPurchaseLabel)
        {
            if (showRemoveAdsWithAnyPurchaseLabel.HasValue)
            {
                if (showRemoveAdsWithAnyPurchaseLabel.Value)
                {
                    _removeAdsLabel.enabled = true;
                    _uiPanel.bottomAnchor.target = _removeAdsLabel.transform;
                }
                else
                {
                    _removeAdsLabel.enabled = false;
                    _uiPanel.bottomAnchor.target = _backButton.transform;
                }
                _uiPanel.ResetAndUpdateAnchors();
            }
            _coinsLabel.text = coins.ToString();
            // The grid is repositioned in every mode except FreeCoins, where SetStoreMode has
            // disabled it. The scroll view is always reset to its start.
            if (_storeType != StoreType.FreeCoins)
                _grid.Reposition();
            _scrollView.ResetPosition();
        }

        private void BackButtonOnClicked()
        {
            OnEscapePressed();
        }

        private void MoreCoinsButtonOnClicked()
        {
            OnStoreTypeChanged();
        }

        private void OnStoreTypeChanged()
        {
            var handler = StoreTypeChanged;
            if (handler != null) handler();
        }

        protected override void UpdateLocalization()
        {
            _label.text = Enums.LangResources.Store.Name;
            _removeAdsLabel.text = Enums.LangResources.Store.RemoveAdsMessage;
            base.UpdateLocalization();
        }
    }
}
