using Planet.View.Game.HUD.Stats;

namespace Planet.Controller.Game.HUD.Stats {
    /// <summary>
    /// Base class for animating stats controllers.
    /// </summary>
    public class AnimatingControllerBase : StatsController, IAnimatingStatsController {
        private readonly IAnimatingStatsBase _view;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="view">View.</param>
        public AnimatingControllerBase(IAnimatingStatsBase view) : base(view) {
            _view = view;
        }

        /// <inheritdoc />
        public void PlayAnimation() {
            _view.PlayAnimation();
        }

        /// <inheritdoc />
        public override void ShowView() {
            base.ShowView();
            // The animation is rewound after the base show, so a shown bar always starts from its
            // first frame.
            _view.RewindAnimation();
        }
    }
}
