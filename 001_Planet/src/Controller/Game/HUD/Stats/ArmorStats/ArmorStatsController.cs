/*
 * Armor stat controller whose view can shift vertically, depending on whether the absorption bar
 * is enabled. The widget is not shown while the armor value is zero.
 */
using Planet.View.Game.HUD.Stats.ArmorStats;

namespace Planet.Controller.Game.HUD.Stats.ArmorStats {
    /// <inheritdoc cref="IArmorStatsController" />
    internal class ArmorStatsController : StatsController, IArmorStatsController {

        /// <summary>
        /// Reference to the view.
        /// </summary>
        private readonly IArmorStatsView _view;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="view">View.</param>
        public ArmorStatsController(IArmorStatsView view) : base(view) {
            _view = view;
        }

        /// <summary>
        /// The flag is passed straight to the view, so the armor bar can move to make room for the
        /// absorption bar.
        /// </summary>
        public void SetVerticalOffset(bool isAbsorptionEnabled) {
            _view.SetVerticalOffset(isAbsorptionEnabled);
        }

        /// <inheritdoc />
        public override void ShowView() {
            // At zero armor the base show is skipped, so the view stays in whatever state it
            // already had.
            if (CurrentValue == 0) {
                return;
            }
            base.ShowView();
        }
    }
}
