/*
 * A rented chunks window that turns the clicks of its buttons and of its list rows into its own
 * events and takes no action itself. Row events are forwarded with their arguments as they come,
 * and a clicked row's value is read as a rented chunk. The remove button builds its list from the
 * view model given to Initialize. The three Raise helpers give every event the same null check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Ads;
using Planet.Model.Options;
using Planet.Model.View.Game.Windows.ListWindows.RentedChunksListWindow;
using Planet.Tools.NGUIExtensions;
using Planet.View.Game.Windows.ListWindows.ItemsList;
using Planet.View.Game.Windows.ListWindows.RentedChunksListWindow.ChunkListItem;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.Windows.RentedChunksListWindow
{
    /// <summary>
    /// The player's rented chunks: a click on a row teleports there, its buttons rename, renew or
    /// give up the chunk. Under the list the action button renews every chunk, the remove button
    /// gives up every expired one, and the rent button goes to the renting map.
    /// </summary>
    internal class RentedChunksListWindowView : OffsettableView, IRentedChunksListWindowView
    {
        [Specify]
        private UISprite _background;

        [Specify("BackgroundInner/TopStrip/CloseButton")]
        private UIButtonAdv _closeButton;

        [Specify("BackgroundInner/TopStrip/Label")]
        private UILabel _label;

        [Specify("BackgroundInner/ActionButton")]
        private UIButtonAdv _actionButton;

        [Specify("BackgroundInner/RemoveButton")]
        private UIButtonAdv _removeButton;

        [Specify("BackgroundInner/RentChunkButton")]
        private UIButtonAdv _rentChunkButton;

        [Specify("BackgroundInner/List")]
        private IChunksListItemsList _itemsList;

        /// <summary>
        /// Read only by the remove button; before Initialize it is null and the button sends an
        /// empty list.
        /// </summary>
        private IRentedChunksListWindowViewModel _viewModel;

        public RentedChunksListWindowView(
            [Resource("Prefabs/View/Game/Windows/RentedChunksListWindow", ScenePath = "UI Root/Game/Windows")] TestableGameObject obj,
            IUIRootInheritor uiRootInheritor)
            : base(obj)
        {
            _background.SetAnchor(uiRootInheritor.Transform);

            _closeButton.Clicked += OnEscapePressed;
            // The lambdas read the event at click time rather than at hook-up time, so handlers
            // added later still get the call.
            _actionButton.Clicked += () => Raise(ActionButtonClicked);
            _rentChunkButton.Clicked += () => Raise(RentChunkButtonClicked);
            _removeButton.Clicked += RemoveButtonOnClicked;

            // A row's value is read as the rented chunk it shows.
            _itemsList.Clicked += item => Raise(ItemClicked, item.GetValue<IRentedChunk>());
            // The row's own flag is forwarded as is, not recomputed here.
            _itemsList.ChangeTitleClicked += (chunk, canBeUsed) => Raise(ChangeTitleClicked, chunk, canBeUsed);
            _itemsList.RemoveRentClicked += (chunks, canBeUsed) => Raise(RemoveRentClicked, chunks, canBeUsed);
            _itemsList.RenewRentClicked += chunk => Raise(RenewRentClicked, chunk);
        }

        public event Action ActionButtonClicked;
        public event Action<IRentedChunk, bool> ChangeTitleClicked;
        public event Action<IRentedChunk> ItemClicked;
        public event Action<List<IRentedChunk>, bool> RemoveRentClicked;
        public event Action<IRentedChunk> RenewRentClicked;
        public event Action RentChunkButtonClicked;

        public void Initialize(IRentedChunksListWindowViewModel viewModel)
        {
            // Stored before the list is initialized, so the remove button sees the same model as
            // the list.
            _viewModel = viewModel;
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

        protected override List<OriginalAnchor> GetOriginalAnchors(AdsManager.OffsetDirection offsetDirection)
        {
            return new List<OriginalAnchor>
                {
                    new OriginalAnchor(_background, true)
                };
        }

        protected override void UpdateLocalization()
        {
            // Only the title and the rent button are localized here; the other buttons keep their
            // texts.
            _label.text = LangResources.ChunkRent.ChunkList;
            _rentChunkButton.Text = LangResources.ChunkRent.RentChunk;
            base.UpdateLocalization();
        }

        /// <summary>
        /// Every expired chunk is given up at once; with none expired the button can't be used.
        /// </summary>
        private void RemoveButtonOnClicked()
        {
            // Rows whose second value is not a rented chunk are dropped by OfType. A chunk counts
            // as expired when TimeLeft is zero or less, so 0 ticks or minus five seconds counts
            // and one tick does not.
            var expired = _viewModel == null ? new List<IRentedChunk>()
                : _viewModel.Items.Select(i => i.Second).OfType<IRentedChunk>().Where(c => c.TimeLeft.Ticks <= 0).ToList();
            // The event fires even for an empty list, with false as its second argument.
            Raise(RemoveRentClicked, expired, expired.Count > 0);
        }

        /// <summary>
        /// The event's current value is copied into the parameter, so the check and the call see
        /// the same delegate.
        /// </summary>
        private static void Raise(Action handler)
        {
            if (handler != null) handler();
        }

        private static void Raise<T>(Action<T> handler, T arg)
        {
            if (handler != null) handler(arg);
        }

        private static void Raise<T1, T2>(Action<T1, T2> handler, T1 arg1, T2 arg2)
        {
            if (handler != null) handler(arg1, arg2);
        }
    }
}
