/*
 * A skin shop tile that extends the player icon with name, price, coin icon, selection highlight
 * and a purchased state. Marking it purchased hides the price and coin icon. Initialize names the
 * tile after the model Id, fills the labels and then loads the skin texture at the given offset.
 */
using Planet.Model.Store;
using Planet.View.Game.Shared;
using Planet.View.Shared.PlayerIcon;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Store.SkinList.SkinListItem
{
    internal class SkinListItem : PlayerIcon, ISkinListItem
    {
        public SkinListItem([Resource("Prefabs/View/Store/SkinList/SkinListItem")] TestableGameObject obj) : base(obj)
        {
        }

        [Specify] private UISprite _background;
        [Specify("CoinIcon")] private UISprite _coinIcon;
        public IExchangeStoreItem Model { get; private set; }
        [Specify("NameLabel")] private UILabel _nameLabel;


        /// <summary>
        /// Purchased is read back from the price label's visibility, so setting it and reading it
        /// agree as long as nothing else toggles that label.
        /// </summary>
        public bool Purchased
        {
            get { return !_priceLabel.enabled; }
            set { _coinIcon.enabled = _priceLabel.enabled = !value; }
        }

        [Specify("PriceLabel")] private UILabel _priceLabel;
        [Specify("Selection")] private UISprite _selection;

        public bool Selected
        {
            get { return _selection.enabled; }

            set { _selection.enabled = value; }
        }

        /// <summary>
        /// The background's pixel width, exposed so a row of tiles can be laid out.
        /// </summary>
        public int Width
        {
            get { return _background.width; }
        }

        /// <summary>
        /// The two-argument Initialize names and parents the tile. The final Initialize is the
        /// player-icon overload that applies the skin texture and offset.
        /// </summary>
        public void Initialize(ITransform parent, Texture2D skinPackTexture, Vector2 offset, IExchangeStoreItem model)
        {
            base.Initialize(parent, model.Id.ToString());
            Purchased = model.Purchased;
            _nameLabel.text = model.Name;
            _priceLabel.text = model.PriceString;
            Model = model;
            Initialize(skinPackTexture, offset);
        }
    }
}
