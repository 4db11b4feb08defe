/*
 * A pooled list entry for a reward item that shows its name, icon and revenue amount, and raises
 * Clicked with its model when its button is pressed. Pool hooks turn it on when taken and off when
 * returned, and returning it drops every Clicked subscriber, so a reused entry does not notify the
 * listeners of its previous use.
 */
using System;
using Planet.Model.Store;
using Planet.Tools.NGUIExtensions;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Store.RewardItem
{
    internal class RewardStoreItemView : RuntimeInstantiatedItem, IRewardStoreItemView
    {
        public RewardStoreItemView(
            [Resource("Prefabs/View/Store/RewardStoreItem")] TestableGameObject obj) : base(obj)
        {
            _button.Clicked += ButtonOnClicked;
        }

        [Specify] private UISprite _background;
        [Specify] private UIButtonAdv _button;
        [Specify("Background/Icon")] private UISprite _icon;
        [Specify("NameLabel")] private UILabel _nameLabel;
        [Specify("Revenue/Label")] private UILabel _revenueLabel;

        public event Action<IRewardStoreItem> Clicked;

        /// <summary>
        /// The background's pixel height, exposed so a list can stack entries.
        /// </summary>
        public int Height
        {
            get { return _background.height; }
        }

        public IRewardStoreItem StoreItem { get; private set; }

        public void OnGetFromPool()
        {
            Enabled = true;
        }

        public void OnPutToPool()
        {
            // Subscribers are cleared here, so whoever takes the entry from the pool must
            // subscribe again after Initialize.
            Clicked = null;
            Enabled = false;
        }

        /// <summary>
        /// The entry is named after the model Id, and StoreItem is what later clicks report.
        /// </summary>
        public void Initialize(ITransform parent, IRewardStoreItem model)
        {
            base.Initialize(parent, model.Id.ToString());
            _nameLabel.text = model.Name;
            StoreItem = model;
            _icon.spriteName = model.Sprite;
            _revenueLabel.text = model.RevenueAmount.ToString();
        }

        private void ButtonOnClicked()
        {
            OnClicked();
        }

        protected virtual void OnClicked()
        {
            Action<IRewardStoreItem> handler = Clicked;
            if (handler != null)
                handler(StoreItem);
        }
    }
}
