using Planet.View.Game.HUD.Stats.LivesStats;

namespace Planet.Controller.Game.HUD.Stats.LivesStats {
    /// <inheritdoc cref="ILivesStatsController" />
    internal class LivesStatsController : PoisonableStatsController, ILivesStatsController {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="view">View.</param>
        public LivesStatsController(ILivesStatsView view) : base(view) {
        }
    }
}
