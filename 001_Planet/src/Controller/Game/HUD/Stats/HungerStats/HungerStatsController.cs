using Planet.View.Game.HUD.Stats.HungerStats;

namespace Planet.Controller.Game.HUD.Stats.HungerStats {
    /// <inheritdoc cref="IHungerStatsController" />
    internal class HungerStatsController : PoisonableStatsController, IHungerStatsController {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="view">View.</param>
        public HungerStatsController(IHungerStatsView view) : base(view) {
        }
    }
}
