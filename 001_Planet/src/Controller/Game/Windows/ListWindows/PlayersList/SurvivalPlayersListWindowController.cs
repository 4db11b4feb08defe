/*
 * Survival variant of the players list window controller. It passes its dependencies to the base
 * in the order the base constructor expects, and overrides only Type.
 */
using Planet.Controller.Shared.AdsTools;
using Planet.Model.Options;
using Planet.Service.EntityPool;
using Planet.View;
using Planet.View.Game.Windows.ListWindows.PlayersListWindowView;
using Planet.Model.View;

namespace Planet.Controller.Game.Windows.ListWindows.PlayersList
{
    internal class SurvivalPlayersListWindowController : PlayersListWindowController
    {
        #region Constructors

        /// <summary>
        /// The parameter order differs from the base constructor's, so the base call reorders them;
        /// adsToolsController, for example, moves to second place.
        /// </summary>
        public SurvivalPlayersListWindowController(IViewStack viewStack,
                                                   IViewModelFactory viewModelFactory,
                                                   IEntityPoolService entityPoolService,
                                                   IPlayersListWindowView view,
                                                   IAccount account,
                                                   IAdsToolsController adsToolsController)
            : base(viewStack, adsToolsController, view, entityPoolService, viewModelFactory, account)
        {
        }

        #endregion

        /// <summary>
        /// Returns "survival" in place of the base's type key.
        /// </summary>
        protected override string Type => "survival";
    }
}
