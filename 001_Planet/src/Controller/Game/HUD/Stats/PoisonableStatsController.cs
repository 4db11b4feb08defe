using Planet.View.Game.HUD.Stats;

namespace Planet.Controller.Game.HUD.Stats {
    /// <summary>
    /// Base class for animating stats controllers that could be poisoned.
    /// </summary>
    public class PoisonableStatsController : AnimatingControllerBase, IPoisonableStatsController {
        private IPoisonableStatsBase _view;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="view">View.</param>
        public PoisonableStatsController(IPoisonableStatsBase view) : base(view) {
            _view = view;
        }

        /// <inheritdoc />
        public void SetValue(int val, bool highLighted, bool isPoisoned = false) {
            // Poisoning is passed straight to the view; the default leaves the bar unpoisoned.
            _view.SetValue(val, highLighted, isPoisoned);
        }
    }
}
