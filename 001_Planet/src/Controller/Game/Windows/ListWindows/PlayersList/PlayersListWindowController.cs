/*
 * Drives a window that lists players. It builds a view model once from the account's player id,
 * name and skin, and hands it to the view each time the window is shown. Clicking an item raises
 * Closed with Positive and the clicked entry, while escape or a non-forced close raises it with
 * Negative and a null entry. Account updates reload the model data and refresh the view only while
 * it is shown. Release detaches from the account, drops Closed subscribers and adds the view to
 * the list returned by the base class.
 */
using System;
using System.Collections.Generic;
using Planet.Enums.View;
using Planet.Model.Network.Multiplayer;
using Planet.Model.Options;
using Planet.Model.View;
using Planet.Model.View.Game.Windows.ListWindows.PlayersListWindow;
using Planet.Service.EntityPool;
using Planet.Tools.Map;
using Planet.View;
using Planet.View.Game.Windows.ListWindows;
using Planet.View.Game.Windows.ListWindows.PlayersListWindowView;
using Planet.Controller.Shared.AdsTools;
using Uniject.Interface;

namespace Planet.Controller.Game.Windows.ListWindows.PlayersList
{
    public class PlayersListWindowController : OffsettableViewController, IPlayersListWindowController
    {
        private readonly IAccount _account;

        private readonly IPlayersListWindowView _view;

        private readonly IPlayersListWindowViewModel _viewModel;

        protected virtual string Type
        {
            get { return "creative"; }
        }

        public event Action<WindowButtonType, Tools.Couple<EnemyInfo, Vector2i>> Closed;

        public PlayersListWindowController(
            IViewStack viewStack,
            IAdsToolsController adsToolsController,
            IPlayersListWindowView view,
            IEntityPoolService entityPoolService,
            IViewModelFactory viewModelFactory,
            IAccount account)
            : base(viewStack, adsToolsController, view)
        {
            _view = view;
            _account = account;

            _view.ActionButtonClicked += ViewOnActionButtonClicked;
            _view.ItemClicked += ViewOnItemClicked;
            _account.Updated += AccountOnUpdated;
            // The view model is created only here, so later account changes reach it through
            // InitializeModel on this same instance.
            _viewModel = viewModelFactory.CreatePlayersListWindowViewModel(entityPoolService, _account.PlayerId, _account.PlayerName, _account.Skin);
        }

        public void Show()
        {
            ShowView();
            // The view is shown first and given its model afterwards.
            _view.Initialize(_viewModel);
        }

        public override IList<IReleasable> Release()
        {
            _account.Updated -= AccountOnUpdated;
            // Clearing Closed means any close after release notifies no one.
            Closed = null;

            var toRelease = base.Release();
            toRelease.Add(_view);

            return toRelease;
        }

        public override void Close(bool forcibly = false)
        {
            base.Close(forcibly);

            // A forced close raises no Closed event, so subscribers hear only about normal
            // dismissals.
            if (!forcibly)
            {
                OnClosed(WindowButtonType.Negative);
            }
        }

        private void AccountOnUpdated()
        {
            _viewModel.InitializeModel(_account.PlayerId, _account.PlayerName, _account.Skin);
            // A hidden view is not refreshed, but the view model still keeps the new data for the
            // next Show.
            if (_view.IsShown)
            {
                _view.Refresh();
            }
        }

        private void ViewOnActionButtonClicked()
        {
            // The action button only refreshes the view and neither closes the window nor raises
            // Closed.
            _view.Refresh();
        }

        protected void ViewOnItemClicked(Tools.Couple<EnemyInfo, Vector2i> enemyInfo)
        {
            OnClosed(WindowButtonType.Positive, enemyInfo);
        }

        protected override void OnEscapePressed()
        {
            base.OnEscapePressed();

            OnClosed(WindowButtonType.Negative);
        }

        private void OnClosed(WindowButtonType buttonType, Tools.Couple<EnemyInfo, Vector2i> enemyInfo = null)
        {
            // Copying the delegate to a local first means the call cannot see it set to null
            // between the check and the call.
            var handler = Closed;
            if (handler != null)
            {
                handler(buttonType, enemyInfo);
            }
        }
    }
}
