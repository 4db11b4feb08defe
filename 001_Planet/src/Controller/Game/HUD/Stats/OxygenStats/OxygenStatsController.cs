using Planet.View.Game.HUD.Stats.OxygenStats;

namespace Planet.Controller.Game.HUD.Stats.OxygenStats {
    /// <inheritdoc cref="IOxygenStatsController" />
    internal class OxygenStatsController : StatsController, IOxygenStatsController {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="view">View.</param>
        public OxygenStatsController(IOxygenStatsView view) : base(view) {
        }
    }
}
