/*
 * Controller for the absorption stat, whose widget is never shown while the value is zero.
 */
using Planet.View.Game.HUD.Stats.LivesStats;

namespace Planet.Controller.Game.HUD.Stats.LivesStats {
    /// <inheritdoc cref="IAbsorptionStatsController" />
    internal class AbsorptionStatsController : StatsController, IAbsorptionStatsController {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="view">View.</param>
        public AbsorptionStatsController(IAbsorptionStatsView view) : base(view) {
        }

        /// <inheritdoc />
        public override void ShowView() {
            // Skipping base.ShowView leaves the view untouched when there is no absorption to
            // display.
            if (CurrentValue == 0) {
                return;
            }
            base.ShowView();
        }
    }
}
