/*
 * A players list window that passes its list's clicks and its action button on as its own events
 * and does no work of its own beyond them. The constructor anchors the background and hooks up the
 * close button, the action button and the list. Initialize gives the view model to the list and
 * then sets the title. Refresh and ResetPosition go straight to the list.
 */
using System;
using System.Collections.Generic;
using Planet.Ads;
using Planet.Model.Network.Multiplayer;
using Planet.Model.View.Game.Windows.ListWindows.PlayersListWindow;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.Tools.NGUIExtensions;
using Planet.View.Game.Shared.ListItem.IconListItem;
using Planet.View.Game.Windows.ListWindows.ItemsList;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.Windows.ListWindows.PlayersListWindowView
{
    /// <summary>
    /// Players list window: the player first, then the others on the map by name; a click on
    /// another player gives his info and chunk, the action button refreshes the list.
    /// </summary>
    internal class PlayersListWindowView : OffsettableView, IPlayersListWindowView
    {
        [Specify]
        private UISprite _background;

        [Specify("BackgroundInner/TopStrip/CloseButton")]
        private UIButtonAdv _closeButton;

        [Specify("BackgroundInner/TopStrip/Label")]
        private UILabel _label;

        [Specify("BackgroundInner/ActionButton")]
        private UIButtonAdv _actionButton;

        [Specify("BackgroundInner/List")]
        private IPlayersListItemsList _itemsList;

        public PlayersListWindowView(
            [Resource("Prefabs/View/Game/Windows/PlayersListWindow", ScenePath = "UI Root/Game/Windows")] TestableGameObject obj,
            IUIRootInheritor uiRootInheritor)
            : base(obj)
        {
            // Anchoring happens once, in the constructor, against the UI root's transform.
            _background.SetAnchor(uiRootInheritor.Transform);

            // The close button goes the way of Escape.
            _closeButton.Clicked += OnEscapePressed;
            _actionButton.Clicked += ActionButtonOnClicked;
            _itemsList.Clicked += ItemsListOnClicked;
        }

        public event Action ActionButtonClicked;

        public event Action<Couple<EnemyInfo, Vector2i>> ItemClicked;

        public void Initialize(IPlayersListWindowViewModel viewModel)
        {
            // The list gets the view model before the title text is set; the title does not depend
            // on it.
            _itemsList.Initialize(viewModel);
            UpdateLocalization();
        }

        public void Refresh()
        {
            _itemsList.Refresh();
        }

        public void ResetPosition()
        {
            _itemsList.ResetPosition();
        }

        /// <summary>
        /// Only the background makes room for a banner, whichever side the banner is on, since the
        /// direction is not read.
        /// </summary>
        protected override List<OriginalAnchor> GetOriginalAnchors(AdsManager.OffsetDirection offsetDirection)
        {
            return new List<OriginalAnchor>
                {
                    new OriginalAnchor(_background, true)
                };
        }

        protected override void UpdateLocalization()
        {
            _label.text = LangResources.Common.PlayersList;
            base.UpdateLocalization();
        }

        private void ActionButtonOnClicked()
        {
            // The handler is copied before the check, so an unsubscribe between the check and the
            // call can't leave a null delegate to call.
            var handler = ActionButtonClicked;
            if (handler != null)
            {
                handler();
            }
        }

        private void ItemsListOnClicked(IIconListItem item)
        {
            var handler = ItemClicked;
            if (handler != null)
            {
                // A row's value is read as the player's info paired with a chunk position and is
                // passed on unchanged.
                handler(item.GetValue<Couple<EnemyInfo, Vector2i>>());
            }
        }
    }
}
